// The Britain story intro (NewBehaviourScript45).
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class IntroTests : World
{
	NewBehaviourScript45 intro;
	GameObject marker;

	/// <summary>
	/// Creates the intro with one hidden marker and runs one 0.01 s frame. After that, the marker's
	/// active flag shows whether Britain counts as cleared.
	/// </summary>
	void Open()
	{
		marker = Host.Create("marker");
		marker.active = false;
		intro = Host.Create("intro", typeof(AudioSource), typeof(NewBehaviourScript45)).GetComponent<NewBehaviourScript45>();
		intro.tacke = new[] { marker.transform };
		intro.skin = Skin();
		Host.Frame(0.01f);
	}

	/// <summary>
	/// Steps 0.01 s frames until ac reaches duz, capped at 9000 frames (90 s), recording the time
	/// of each frame on which ac grew. One extra frame runs before the caller reads the labels.
	/// </summary>
	List<float> TypeAll()
	{
		var times = new List<float>();
		for (int i = 0; i < 9000 && intro.ac < intro.duz; i++)
		{
			int typed = intro.ac;
			Host.Frame(0.01f);
			if (intro.ac > typed) times.Add(Time.time);
		}
		Host.Frame();
		return times;
	}

	/// <summary>
	/// Polls with real 10 ms sleeps, up to 500 times, until intro.tex is set, rather than relying
	/// on frame time alone.
	/// </summary>
	void Settle()
	{
		for (int i = 0; i < 500 && !intro.tex; i++)
		{
			Thread.Sleep(10);
			Host.Frame();
		}
	}

	/// <summary>
	/// Typing starts between 1 and 1.04 s. After skipping the first gap, every gap is 0.04 to 0.19
	/// s, and the largest and smallest differ by more than 0.06, so the pace varies. Play then
	/// loads pocetak1 and leaves nivo at 16.
	/// </summary>
	[Fact]
	public void BritainTextTypesFromOneSecondLetterByLetterAndPlayLoadsAfricaWithBritainCleared()
	{
		Open();
		Assert.True(marker.active);
		var times = TypeAll();
		Assert.InRange(times[0], 1, 1.04f);
		var gaps = times.Zip(times.Skip(1), (a, b) => b - a).Skip(1).ToArray();
		Assert.All(gaps, g => Assert.InRange(g, 0.04f, 0.19f));
		Assert.True(gaps.Max() - gaps.Min() > 0.06f);
		Assert.StartsWith(" Britain is seriously threatened", intro.prica);
		Assert.Equal(intro.prica, Labels.Single());
		Settle();
		Assert.Equal(2, intro.tex.width);
		Assert.True(Host.Click("play"));
		Assert.Equal(new[] { "pocetak1" }, Host.LoadedLevels);
		Assert.Equal(16, Get("nivo"));
	}

	[Fact]
	public void ClearedBritainTypesTheClosingTextAndRateOpensTheStorePage()
	{
		// nivo 16 counts as Britain cleared: the marker stays hidden, the closing text is typed,
		// and rate opens one page without loading a scene.
		Set("nivo", 16);
		Open();
		TypeAll();
		Assert.False(marker.active);
		Assert.StartsWith(" Congradulations!", Labels.Single());
		Assert.EndsWith("exciting missions! ", Labels.Single());
		Assert.True(Host.Click("rate"));
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Host.OpenedUrls.Single());
		Assert.Empty(Host.LoadedLevels);
	}

	[Fact]
	public void AFailedPictureDownloadLeavesNoTextureAndTypingGoesOn()
	{
		// With Web.Fail set, tex stays null, nothing is logged, and more than three letters are
		// typed within 1.2 s.
		Web.Fail = true;
		Open();
		Host.Run(1.2f);
		Settle();
		Assert.Null(intro.tex);
		Assert.Empty(Host.Errors);
		Assert.True(intro.ac > 3);
	}
}
