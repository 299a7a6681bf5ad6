// Mission waves (spawn, spawnengleska, spawnpustinja, spawnstalingrad, spawnnormandi, spawnpac).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the six mission spawner types by building one in code and driving it with frames,
/// simulated time and "pogodak" and "kraj" messages. The assertions read back drawn labels and
/// textures, spawned enemy clones, PlayerPrefs and loaded levels. Mission wires up the spawner and
/// keeps the spawn points and the three icons in fields for later comparison. Hit and Enemies are
/// the shared ways to score and to count. Each theory row pairs a spawner type with the PlayerPrefs
/// key and scene names that type uses.
/// </summary>
public class WaveTests : World
{
	/// <summary>
	/// Filled by Mission and read by the assertions; each call replaces both arrays.
	/// </summary>
	Transform[] points;
	Texture2D[] icons;

	MonoBehaviour Mission(Type type)
	{
		var s = (MonoBehaviour)Host.Create("spawn", typeof(AudioSource), type).GetComponent(type);
		points = Enumerable.Range(0, 9).Select(i =>
		{
			var p = Host.Create("point" + i).transform;
			p.position = new Vector3(i * 50, 20, 300);
			return p;
		}).ToArray();
		icons = new[] { Blank("plane"), Blank("ship"), Blank("tank") };
		// GetField with ?. skips any field a given spawner type lacks, so one table serves all six
		// types.
		foreach (var (field, value) in new (string, object)[] {
			("enemi", Enumerable.Range(0, 15).Select(i => Prefab("enemy" + i).transform).ToArray()),
			("pozicije", points), ("tex", icons), ("skin", Skin("pauseii", "pause<")), ("obl", new Material()),
			("oblacno", Enumerable.Range(0, 4).Select(i => new Material()).ToArray()),
			("medal", Blank("medal")), ("prst", Blank()), ("bang", Blank()), ("wchange", Blank()) })
			type.GetField(field)?.SetValue(s, value);
		// The first frame then runs the spawner with every field already set.
		Host.Frame();
		return s;
	}

	static void Hit(int times)
	{
		// Each message scores one hit; one frame after all of them lets the label and completion
		// state update.
		for (int i = 0; i < times; i++) GameObject.Find("spawn").SendMessage("pogodak", 1);
		Host.Frame();
	}

	/// <summary>
	/// Counts scene copies of all 15 enemy prefabs, clones included; the prefabs themselves are not
	/// in the scene, so they are never counted.
	/// </summary>
	static int Enemies { get { return Enumerable.Range(0, 15).Sum(i => Named("enemy" + i).Length); } }

	[Theory]
	[InlineData(typeof(spawn), "nivo", 9, "pocetak")]
	[InlineData(typeof(spawnengleska), "nivo", 6, "pocetak")]
	[InlineData(typeof(spawnpustinja), "nivo2", 6, "pocetak1")]
	[InlineData(typeof(spawnstalingrad), "nivo3", 10, "pocetak2")]
	[InlineData(typeof(spawnnormandi), "nivo4", 9, "pocetak3")]
	[InlineData(typeof(spawnpac), "nivo5", 8, "pocetak4")]
	public void FirstLevelSpawnsAtThePointsBlinksCountsHitsDownAndCompletesOnce(Type type, string key, int target, string screen)
	{
		Mission(type);
		Assert.Equal(1, Get(key));
		Assert.Equal(target.ToString(), Labels[0]);
		// At 1.9 s no enemy has arrived yet; the plane icon's warning blink follows.
		Host.Run(1.9f);
		Assert.Equal(0, Enemies);
		var blink = "";
		for (int i = 0; i < 95; i++)
		{
			Host.Frame();
			blink += Host.Drawn.Any(c => c.Texture == icons[0]) ? 1 : 0;
		}
		// Requires exactly three separate runs of frames with the plane icon drawn, starting and
		// ending hidden.
		Assert.Matches("^0+1+0+1+0+1+0+$", blink);
		var first = Assert.Single(Named("enemy0"));
		// The first enemy must sit exactly on one of the nine points, for example (100, 20, 300)
		// for point2.
		Assert.Contains(points, p => p.position == first.transform.position);
		for (int i = 1; i <= target; i++)
		{
			Hit(1);
			Assert.Equal((target - i).ToString(), Labels[0]);
		}
		Assert.Contains("Mission Complete", Labels);
		// The level advances and the success flag is set within 2.9 s of the last hit, but the
		// region screen loads only between 2.9 and 3.1 s.
		Host.Run(2.9f);
		Assert.Equal(2, Get(key));
		Assert.Equal(1, Get("uspeh"));
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.2f);
		Assert.Equal(new[] { screen }, Host.LoadedLevels);
	}

	[Theory]
	[InlineData(typeof(spawn))]
	[InlineData(typeof(spawnengleska))]
	[InlineData(typeof(spawnpustinja))]
	[InlineData(typeof(spawnstalingrad))]
	[InlineData(typeof(spawnnormandi))]
	[InlineData(typeof(spawnpac))]
	public void AWarningTwoSecondsAfterTheFirstStillBlinksThreeTimes(Type type)
	{
		dynamic s = Mission(type);
		Host.Run(4);
		// Level 1 of spawnpustinja, spawnnormandi and spawnpac sends its second enemy now; for the
		// others this stands in for one, as endless waves can come 2 s apart.
		s.texvr = 1;
		var blink = "";
		for (int i = 0; i < 95; i++)
		{
			Host.Frame();
			blink += Host.Drawn.Any(c => c.Texture == icons[1]) ? 1 : 0;
		}
		// Each of the three shows lasts 14 to 16 frames.
		Assert.Matches("^1{14,16}0+1{14,16}0+1{14,16}0+$", blink);
	}

	[Theory]
	[InlineData(typeof(spawnstalingrad), "nivo3", 11, 0, 10)]
	[InlineData(typeof(spawnnormandi), "nivo4", 10, 1, 9)]
	[InlineData(typeof(spawnnormandi), "nivo4", 14, 0, 12)]
	[InlineData(typeof(spawnnormandi), "nivo4", 15, 0, 12)]
	[InlineData(typeof(spawnpustinja), "nivo2", 1, 1, 15)]
	[InlineData(typeof(spawnpustinja), "nivo2", 11, 0, 10)]
	public void EachEnemyComesWithItsOwnIcon(Type type, string key, int level, int failures, float until)
	{
		Set(key, level);
		Set("lako", failures);
		Mission(type);
		string spawned = "", shown = "";
		// Counts the clones already seen for each enemy index, so each new one is recorded once.
		var had = new int[15];
		while (Time.time < until + 0.1f)
		{
			Host.Frame();
			for (int j = 0; j < 15; j++)
				if (Named("enemy" + j).Length > had[j])
				{
					had[j]++;
					spawned += j;
					// Records the index of the first icon drawn on the spawn frame, or -1 if none,
					// so enemy2 must show icon 2 for the strings to match.
					shown += Array.FindIndex(icons, t => Host.Drawn.Any(c => c.Texture == t));
				}
		}
		Assert.Equal(spawned, shown);
		// Requires at least two spawns, so the check cannot pass on a single enemy.
		Assert.True(spawned.Length > 1);
	}

	[Theory]
	[InlineData(typeof(spawnengleska), "nivo", 9, "pocetak", "pocetakeng16", "hsengm")]
	[InlineData(typeof(spawnpustinja), "nivo2", 15, "pocetak1", "pocetakafr16", "hsafrm")]
	[InlineData(typeof(spawnstalingrad), "nivo3", 15, "pocetak2", "pocetakstal16", "hsstam")]
	[InlineData(typeof(spawnnormandi), "nivo4", 12, "pocetak3", "pocetaknorm16", "hsnorm")]
	[InlineData(typeof(spawnpac), "nivo5", 18, "pocetak4", "pocetakpaci16", "hspacm")]
	public void LevelFifteenEndsTheTableThenSurvivalKeepsComingAndStoresTheScore(Type type, string key, int last, string screen, string board, string best)
	{
		Set(key, 15);
		Set("oruzje", 1);
		Mission(type);
		Assert.Equal(last.ToString(), Labels[0]);
		// Clearing level 15 takes exactly last hits, and 3.1 s covers the delayed change to level
		// 16.
		Hit(last);
		Host.Run(3.1f);
		Assert.Equal(16, Get(key));
		// A second spawner reads level 16, and its label counts hits up from 0.
		Mission(type);
		Assert.Equal("0", Labels[0]);
		Host.Run(60, 0.5f);
		int early = Enemies;
		Host.Run(60, 0.5f);
		// Each span must add more than two enemies, showing that the waves keep coming.
		Assert.True(early > 2 && Enemies > early + 2, early + " then " + Enemies);
		Hit(3);
		Assert.Equal("3", Labels[0]);
		// Ending survival stores the 3 hits under the best key and loads the region screen, then
		// the board.
		GameObject.Find("spawn").SendMessage("kraj");
		Host.Run(1);
		Assert.Equal(new[] { screen, board }, Host.LoadedLevels);
		Assert.Equal(3, Get(best));
		Assert.Equal(16, Get(key));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(typeof(spawn), "nivo", "pocetak")]
	[InlineData(typeof(spawnstalingrad), "nivo3", "pocetak2")]
	public void FailureBlinksMissionFailedKeepsTheLevelAndLoadsTheRegionScreen(Type type, string key, string screen)
	{
		Set(key, 4);
		Mission(type);
		GameObject.Find("spawn").SendMessage("kraj");
		var shown = "";
		for (int i = 0; i < 40; i++)
		{
			Host.Frame();
			shown += Labels.Contains("Mission Failed") ? 1 : 0;
		}
		// The failure label must blink three times within 40 frames.
		Assert.Matches("^0+1+0+1+0+1+0+$", shown);
		Assert.Equal(2, Get("uspeh"));
		Assert.Equal(4, Get(key));
		Assert.Equal(new[] { screen }, Host.LoadedLevels);
	}

	[Fact]
	public void GoldOnlyForTheNewestLevelWonUnhurt()
	{
		var gold = "";
		// Each pair sets medalja and nivo21; prefs persist through the loop, so nivo2 climbs 1, 2,
		// 3, 4 with each win.
		foreach (var (hurt, newest) in new[] { (1, 1), (2, 2), (1, 5) })
		{
			Set("medalja", hurt);
			Set("nivo21", newest);
			Mission(typeof(spawnpustinja));
			// The label holds the hits still needed, so this wins the level.
			Hit(int.Parse(Labels[0]));
			Host.Run(1);
			// Appends zlato when the medal is drawn, else 0; only the first pair, (1, 1), earns
			// gold, which gives "100".
			gold += Host.Drawn.Any(c => c.Texture?.name == "medal") ? Get("zlato") : 0;
			Host.Run(2.1f);
		}
		Assert.Equal("100", gold);
		Assert.Equal(1, Get("zlato"));
		Assert.Equal(4, Get("nivo2"));
	}

	[Fact]
	public void PauseNearlyStopsTheWavesUntilResumed()
	{
		var s = Mission(typeof(spawnnormandi));
		s.audio.Play();
		// The pause button has empty text; clicking it sets a tiny nonzero time scale and stops
		// the audio.
		Assert.True(Host.Click(""));
		Assert.Equal(0.000001f, Time.timeScale);
		Assert.False(s.audio.isPlaying);
		Host.Frame();
		Assert.Contains("PAUSE", Labels);
		Assert.Equal("pause<", Host.Drawn.Single(c => c.Kind == "Button").Style);
		// Even a long run at that scale spawns no enemy.
		Host.Run(300, 1);
		Assert.Equal(0, Enemies);
		Assert.True(Host.Click(""));
		Assert.Equal(1, Time.timeScale);
		Assert.True(s.audio.isPlaying);
		Host.Run(2.1f);
		// After resuming, 2.1 s brings the first enemy, as at the start of the mission.
		Assert.Equal(1, Enemies);
		Assert.DoesNotContain("PAUSE", Labels);
	}
}
