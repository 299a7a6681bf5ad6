// The briefings (kucanje, kucanje1..4, kucanjesurv, NewBehaviourScript59).
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the typed briefing scripts. Brief adds the chosen type beside an AudioSource and gives it
/// a new GUISkin, Story reads its prica by reflection, and Labels holds what was drawn. Prefs
/// stored with Set before Brief choose the level and the outcome text.
/// </summary>
public class BriefingTests : World
{
	static MonoBehaviour Brief(Type type)
	{
		var b = (MonoBehaviour)Host.Create("briefing", typeof(AudioSource), type).GetComponent(type);
		type.GetField("skin").SetValue(b, new GUISkin());
		return b;
	}

	static string Story(MonoBehaviour b) { return (string)b.GetType().GetField("prica").GetValue(b); }

	[Theory]
	[InlineData(typeof(kucanje), "nivo", "Junkers Ju 87, type")]
	[InlineData(typeof(kucanje1), "nivo2", "bringing in some aircraft")]
	[InlineData(typeof(kucanje2), "nivo3", "nice start")]
	[InlineData(typeof(kucanje3), "nivo4", "planes type Wolf")]
	[InlineData(typeof(kucanje4), "nivo5", "Kamikaze")]
	public void RegionLevelBriefingTypesFromOneSecond(Type type, string key, string words)
	{
		Set(key, 2);
		var b = Brief(type);
		Host.Run(1);
		Assert.Equal(new string[] { null }, Labels);
		Host.Run(0.1f);
		var typed = Labels[0];
		Assert.True(typed.Length > 0 && typed.Length < 4 && Story(b).StartsWith(typed), typed);
		Host.Run(30);
		Assert.Equal(Story(b), Labels[0]);
		Assert.Contains(words, Labels[0]);
	}

	[Fact]
	public void FailedMissionShowsTheWholeBriefingWithRepeatNoteAtOnce()
	{
		// With uspeh 2 the whole nivo4 text appears in one frame with the repeat note.
		Set("uspeh", 2);
		Set("nivo4", 3);
		Brief(typeof(kucanje3));
		Host.Frame();
		Assert.Equal(new[] { " The good old anti-aircraft gun never fails, right. Keep it up.     Repeat mission!!! " }, Labels);
	}

	[Fact]
	public void FreshProfileStartsAtLevelOneAndAboveFifteenTheSurvivalTextTypes()
	{
		// Three kucanje on a fresh profile: broj 14 and 15 select the fifteenth text and the
		// survival text, and nivo is stored as 1.
		var first = (kucanje)Brief(typeof(kucanje));
		var fifteenth = (kucanje)Brief(typeof(kucanje));
		fifteenth.broj = 14;
		var survival = (kucanje)Brief(typeof(kucanje));
		survival.broj = 15;
		Host.Run(5);
		Assert.Equal(1, Get("nivo"));
		Assert.StartsWith(" Your first mission!", first.gg);
		Assert.Contains("switch from defence to offence", fifteenth.prica);
		Assert.Equal("SURVIVLE MOD !!!  ", survival.gg);
	}

	[Fact]
	public void SurvivalBannerTypesFromOneSecond()
	{
		Brief(typeof(kucanjesurv));
		Host.Run(1);
		Assert.Equal(new string[] { null }, Labels);
		Host.Run(3);
		Assert.Equal(new[] { "SURVIVLE  " }, Labels);
		// Integer division gives font size 768 / 7 = 109 here, and 768 / 8 = 96 for the title
		// below.
		Assert.Equal(768 / 7, Host.Drawn[0].FontSize);
	}

	[Fact]
	public void Script59ShowsTheSurvivalTitle()
	{
		Add<NewBehaviourScript59>().skin = new GUISkin();
		Host.Frame();
		Assert.Equal(new[] { "SURVIVLE" }, Labels);
		Assert.Equal(768 / 8, Host.Drawn[0].FontSize);
	}
}
