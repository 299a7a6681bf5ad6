// The region level selects (pocetak, pocetak1, pocetak2, pocetak3, pocetak4).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectTests : World
{
	/// <summary>
	/// Three backgrounds, compared with Same to follow the timed switches.
	/// </summary>
	readonly Texture2D[] backs = { Blank("tex"), Blank("tex1"), Blank("tex2") };
	GameObject offer;

	/// <summary>
	/// Creates a hidden offer and the select screen of the given type, then fills their shared
	/// fields through dynamic. GetField returns null for a type with no public kupovina field, so
	/// ?. skips it.
	/// </summary>
	dynamic Open(Type type)
	{
		offer = Host.Create("offer");
		offer.active = false;
		dynamic s = Host.Create(type.Name, type).GetComponent(type);
		s.skin = Skin();
		s.tex = backs[0];
		s.tex1 = backs[1];
		s.tex2 = backs[2];
		type.GetField("kupovina")?.SetValue(s, offer);
		Host.Frame();
		return s;
	}

	/// <summary>
	/// The first drawn texture is taken as the current background.
	/// </summary>
	static Texture Back { get { return Host.Drawn.First(c => c.Kind == "Texture").Texture; } }

	/// <summary>
	/// Each row is a highest level and its scene. For "4 mitraljez|8 engleskaavion|11 mitraljez|16
	/// engleskaavion", levels 1–4 load mitraljez, 5–8 engleskaavion, 9–11 mitraljez and 12–16
	/// engleskaavion.
	/// </summary>
	[Theory]
	[InlineData(typeof(pocetak), "nivo", "nivo1", "4 mitraljez|8 engleskaavion|11 mitraljez|16 engleskaavion")]
	[InlineData(typeof(pocetak1), "nivo2", "nivo21", "5 pustinja1|10 pustinjatenk|16 pustinja avion")]
	[InlineData(typeof(pocetak2), "nivo3", "nivo31", "3 stalingrad1|10 stalingradtenk|16 stalingrad avion")]
	[InlineData(typeof(pocetak3), "nivo4", "nivo41", "4 normandi|10 normandytenk|16 normandy avion")]
	[InlineData(typeof(pocetak4), "nivo5", "nivo51", "7 pacikic|16 pacificavion")]
	public void FirstRunStartsAtLevelOneAndPlayLoadsTheTablesSceneForEachLevel(Type type, string key, string top, string table)
	{
		// Splitting into at most two parts keeps scene names that contain a space, such as
		// "pustinja avion", whole.
		var rows = table.Split('|').Select(r => r.Split(' ', 2)).ToArray();
		for (int level = 1; level <= 16; level++)
		{
			// Level 1 is left unset so the first pass also checks that a fresh profile starts key
			// and top at 1.
			if (level > 1) Set(key, level);
			Open(type);
			if (level == 1)
			{
				Assert.Equal(1, Get(key));
				Assert.Equal(1, Get(top));
				Assert.Equal(new[] { "play", "back" }, Buttons);
				Assert.Contains("Level 1", Labels);
			}
			Assert.True(Host.Click("play"));
		}
		Assert.Equal(Enumerable.Range(1, 16).Select(l => rows.First(r => l <= int.Parse(r[0]))[1]), Host.LoadedLevels);
		Assert.Equal(16, Get(top));
	}

	/// <summary>
	/// With key 3 and top 2, opening raises top to 3 and sets med to 1 at the highest level, where
	/// no + button is drawn. Two minus clicks reach level 1, and two plus clicks return to 3.
	/// </summary>
	[Theory]
	[InlineData(typeof(pocetak), "nivo", "nivo1")]
	[InlineData(typeof(pocetak1), "nivo2", "nivo21")]
	[InlineData(typeof(pocetak2), "nivo3", "nivo31")]
	[InlineData(typeof(pocetak3), "nivo4", "nivo41")]
	[InlineData(typeof(pocetak4), "nivo5", "nivo51")]
	public void PlusAndMinusStayWithinOneAndTheHighestBackgroundsChangeAndBackLoadsTheMap(Type type, string key, string top)
	{
		Set(key, 3);
		Set(top, 2);
		var s = Open(type);
		Assert.Equal(3, Get(top));
		Assert.Equal(1, s.med);
		Assert.DoesNotContain("+", Buttons);
		for (int i = 0; i < 2; i++)
		{
			Host.Click("-");
			Host.Frame();
		}
		Assert.Equal(1, Get(key));
		Assert.Equal(new[] { "play", "back", "+" }, Buttons);
		Assert.Contains("Level 1", Labels);
		for (int i = 0; i < 2; i++)
		{
			Host.Click("+");
			Host.Frame();
			// Only the highest level reached is marked the newest.
			Assert.Equal(i, s.med);
		}
		Assert.Equal(3, Get(key));
		Assert.Equal(3, Get(top));
		Assert.Equal(new[] { "play", "back", "-" }, Buttons);
		// Runs until total time is 4.9 s. The background changes between 4.9 and 5.1 s and again
		// between 19.9 and 20.1 s.
		Host.Run(4.9f - Time.time);
		Assert.Same(backs[0], Back);
		Host.Run(0.2f);
		Assert.Same(backs[1], Back);
		Host.Run(14.8f);
		Assert.Same(backs[1], Back);
		Host.Run(0.2f);
		Assert.Same(backs[2], Back);
		Host.Click("back");
		Assert.Equal(new[] { "mapa" }, Host.LoadedLevels);
	}

	/// <summary>
	/// At level 15, or with the next region already open, the offer stays hidden. At 16 with it
	/// locked, the offer appears between 0.46 and 0.52 s and no Level label is drawn.
	/// </summary>
	[Theory]
	[InlineData(typeof(pocetak), "nivo", 2)]
	[InlineData(typeof(pocetak1), "nivo2", 3)]
	[InlineData(typeof(pocetak2), "nivo3", 4)]
	[InlineData(typeof(pocetak3), "nivo4", 5)]
	public void PastLevelFifteenWithTheNextRegionLockedTheOfferShowsHalfASecondLater(Type type, string key, int next)
	{
		Set(key, 15);
		Set("regija", next - 1);
		Open(type);
		Host.Run(1);
		Assert.False(offer.active);
		Host.Load("pocetak");
		Set(key, 16);
		Set("regija", next);
		Open(type);
		Host.Run(1);
		Assert.False(offer.active);
		Host.Load("pocetak");
		Set("regija", next - 1);
		Open(type);
		Host.Run(0.46f);
		Assert.False(offer.active);
		Host.Run(0.06f);
		Assert.True(offer.active);
		Assert.DoesNotContain(Labels, l => l.StartsWith("Level"));
	}

	/// <summary>
	/// Clearing kupovina after opening at level 16 logs one NullReferenceException from pocetak.
	/// Play still loads engleskaavion, the scene for level 16.
	/// </summary>
	[Fact]
	public void AnOfferLeftUnsetIsLoggedAndPlayStillWorks()
	{
		Set("nivo", 16);
		Open(typeof(pocetak)).kupovina = null;
		Host.Run(1);
		Assert.StartsWith("pocetak: NullReferenceException", Host.Errors.Single());
		Assert.True(Host.Click("play"));
		Assert.Equal(new[] { "engleskaavion" }, Host.LoadedLevels);
	}
}
