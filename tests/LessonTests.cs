// The letter-tracing lessons (arapski1, arapski, arapcist, slovo, NewBehaviourScript30, 58, 29).
using System.Linq;
using UnityEngine;
using Xunit;

public class LessonTests : World
{
	/// <summary>
	/// Off is a point on the notebook used for stray dots. Hand shifts a stroke slightly, and Off +
	/// Hand + Hand is a second stray point 0.1 further on each axis.
	/// </summary>
	static readonly Vector3 Off = new Vector3(2, 2.5f, 0), Hand = new Vector3(0.05f, 0.05f, 0);
	/// <summary>
	/// The notebook object built by Notebook and given to each lesson as z.
	/// </summary>
	GameObject z;
	slovo letter;

	/// <summary>
	/// Builds a 32 × 32 letter from two black bars: a two-pixel stem at x 6–7 from y 6 up to top −
	/// 1, and a two-pixel base at y 6–7 from x 6 to 17. All other pixels are white. With the
	/// default top of 18 that is 24 + 24 − 4 = 44 black pixels, the shared corner counted once.
	/// </summary>
	static Texture2D Letter(int top = 18)
	{
		var px = new Color[32 * 32];
		for (int i = 0; i < px.Length; i++)
		{
			int x = i % 32, y = i / 32;
			px[i] = x >= 6 && x < 8 && y >= 6 && y < top || y >= 6 && y < 8 && x >= 6 && x < 18 ? new Color(0, 0, 0) : Color.white;
		}
		var t = new Texture2D(32, 32);
		t.SetPixels(px);
		return t;
	}

	/// <summary>
	/// Tags the camera MainCamera so Camera.main finds it for the screen conversions in Draw and
	/// the camel test.
	/// </summary>
	static void Eye(Vector3 at)
	{
		var cam = Host.Create("camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = at;
	}

	void Notebook(string markerTag, bool shown)
	{
		// The notebook is a 4 × 4 box centred at (2, 2, 0.5), so it covers x and y from 0 to 4,
		// seen by a camera at (0, 2, −4.5).
		Eye(new Vector3(0, 2, -4.5f));
		z = Host.Create("sveska", typeof(Renderer), typeof(BoxCollider));
		z.transform.position = new Vector3(2, 2, 0.5f);
		z.transform.localScale = new Vector3(4, 4, 1);
		letter = z.AddComponent<slovo>();
		letter.destTex1 = new[] { Letter() };
		letter.prazna = Blank("prazna");
		letter.lopta = Host.Create("lopta", typeof(Renderer), typeof(NewBehaviourScript34)).transform;
		letter.lopta.tag = markerTag;
		// Parking the lopta template at (−9, −9) and hiding it keeps it out of Marks, which drops
		// negative x.
		letter.lopta.position = new Vector3(-9, -9, 0);
		letter.lopta.renderer.enabled = false;
		Host.Create("slovko", typeof(smanjenje));
		Host.Create("cent", typeof(smanjenje));
		// shown decides whether the notebook starts active, so the lessons can be tested bringing
		// it on themselves.
		z.active = shown;
	}

	/// <summary>
	/// A linija prefab whose part is another prefab. The tests count both by name to see the dots
	/// and their effects.
	/// </summary>
	static GameObject Dot()
	{
		var dot = Prefab("linija", typeof(NewBehaviourScript30));
		dot.tag = "linija";
		dot.GetComponent<NewBehaviourScript30>().part = Prefab("part").transform;
		return dot;
	}

	T Lesson<T>() where T : MonoBehaviour
	{
		var lesson = Host.Create("lesson", typeof(Animation), typeof(AudioSource), typeof(T)).GetComponent<T>();
		// dynamic lets one helper fill the same-named fields of arapski1, arapski and arapcist,
		// which share no declared type here. A missing field would fail only at run time.
		dynamic l = lesson;
		l.z = z;
		l.tex = Blank("page");
		l.dij = Blank("well done");
		l.skin = Skin("zeleno");
		l.bravo = new AudioClip { name = "bravo" };
		l.ponovo = new AudioClip { name = "ponovo" };
		l.linija = Dot().transform;
		return lesson;
	}

	static Vector3[] Marks(int n = 999)
	{
		// The x ≥ 0 filter drops the parked template, and n keeps only the first n marks.
		return Named("lopta").Select(g => g.transform.position).Where(p => p.x >= 0).Take(n).ToArray();
	}

	/// <summary>A stroke down the letter's stem and along its base, where the page shows them.</summary>
	static Vector3[] Stroke()
	{
		// 34 values from 2.2 down to 0.88 in 0.04 steps. They are used first as y down the stem at
		// x 0.875, then reversed as x along the base at y 0.875, 68 points in all.
		var along = Enumerable.Range(0, 34).Select(i => 2.2f - 0.04f * i);
		return along.Select(y => new Vector3(0.875f, y, 0)).Concat(along.Reverse().Select(x => new Vector3(x, 0.875f, 0))).ToArray();
	}

	/// <summary>
	/// Holds mouse button 0 and moves to each point's screen position for one frame, then releases
	/// and runs one more frame so the release is seen.
	/// </summary>
	static void Draw(Vector3[] points, Vector3 shift = default)
	{
		Host.Hold(0, true);
		foreach (var p in points)
		{
			Host.MousePosition = Camera.main.WorldToScreenPoint(p + shift);
			Host.Frame();
		}
		Host.Hold(0, false);
		Host.Frame();
	}

	/// <summary>
	/// Names of the clips played as one-shots on the object's AudioSource.
	/// </summary>
	static string[] Heard(MonoBehaviour m) { return m.audio.oneShots.Select(c => c.name).ToArray(); }

	/// <summary>
	/// Nothing plays on the first frame, and audio starts by 0.3 s. A stroke drawn about 12 s in
	/// leaves no dots, while one drawn 12 s later leaves 67. The empty-labelled button then gives
	/// bravo, every dot gets one part, and arappocetak loads 6.7 s later.
	/// </summary>
	[Fact]
	public void TracedLetterIsPraisedAndTheLetterStartLoads()
	{
		Notebook("slovo", false);
		var lesson = Lesson<arapski1>();
		Host.Frame();
		Assert.Null(lesson.animation.playing);
		Assert.False(lesson.audio.isPlaying);
		Host.Run(0.3f);
		Assert.True(lesson.audio.isPlaying);
		Host.Run(12, 0.1f);
		Assert.True(z.active);
		Draw(Stroke());
		Assert.Empty(Named("linija"));
		Host.Run(12, 0.1f);
		Draw(Stroke());
		int dots = Named("linija").Length;
		Assert.Equal(67, dots);
		Assert.True(Host.Click(""));
		Host.Run(0.4f);
		Assert.Equal(new[] { "bravo" }, Heard(lesson));
		Assert.Equal(dots, Named("part").Length);
		Host.Run(6.7f);
		Assert.Equal(new[] { "arappocetak" }, Host.LoadedLevels);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TwoStrayDotsInFiftyFailTheNotebookHidesPonovoPlaysAndItComesBack()
	{
		Notebook("slovo", false);
		var lesson = Lesson<arapski1>();
		Host.Run(24.5f, 0.1f);
		// 48 marks plus two stray points make 50 dots, two of them off the letter.
		Draw(Marks(48).Append(Off).Append(Off + Hand + Hand).ToArray());
		Host.Click("");
		Host.Run(0.4f);
		// Failing hides the notebook, clears the dots, and plays ponovo as both a sound and an
		// animation. The notebook returns within about 10 s without loading a level.
		Assert.False(z.active);
		Host.Run(2);
		Assert.Empty(Named("linija"));
		Assert.Equal(new[] { "ponovo" }, Heard(lesson));
		Assert.Equal("ponovo", lesson.animation.playing);
		Host.Run(8.2f);
		Assert.True(z.active);
		Assert.Empty(Host.LoadedLevels);
	}

	/// <summary>
	/// 45 marks fail, so the notebook comes back within 10.5 s, and 46 marks then pass. The clip
	/// order ponovo then bravo shows both checks ran.
	/// </summary>
	[Fact]
	public void FortyFiveDotsOnTheLetterAreTooFewAndFortySixPassOnTheRetry()
	{
		Notebook("slovo", false);
		var lesson = Lesson<arapski1>();
		Host.Run(24.5f, 0.1f);
		Draw(Marks(45));
		Host.Click("");
		Host.Run(10.5f);
		Assert.True(z.active);
		Draw(Marks(46));
		Host.Click("");
		Host.Run(0.4f);
		Assert.Equal(new[] { "ponovo", "bravo" }, Heard(lesson));
	}

	/// <summary>
	/// After the traced pass, bravo then zsam play and the blank texture shows. The free-hand pass,
	/// shifted by Hand, removes the button, shows every lopta tagged slovo1, and sets centar to
	/// (0.85, 0.85, 0) at scale 1.4. slovo becomes 1 and arappocetak loads 3.4 s later.
	/// </summary>
	[Fact]
	public void TracedThenFreeHandLetterRaisesTheSlovoKeyAndLoadsTheLetterStart()
	{
		Notebook("slovo2", false);
		var lesson = Lesson<arapski>();
		lesson.zsam = new AudioClip { name = "zsam" };
		lesson.centar = Host.Create("centar").transform;
		Host.Run(24.5f, 0.1f);
		Draw(Marks());
		Host.Click("");
		Host.Run(10.4f);
		Assert.Equal(new[] { "bravo", "zsam" }, Heard(lesson));
		Assert.Same(letter.prazna, z.renderer.material.mainTexture);
		Draw(Marks(), Hand);
		Assert.True(Host.Click(""));
		Host.Run(0.5f);
		Assert.DoesNotContain("", Buttons);
		Assert.All(Named("lopta"), g => Assert.True(g.tag == "slovo1" && g.renderer.enabled));
		Assert.True((lesson.centar.position - new Vector3(0.85f, 0.85f, 0)).magnitude < 1e-4f);
		Assert.True((lesson.centar.localScale - new Vector3(1.4f, 1.4f, 1)).magnitude < 1e-4f);
		Host.Run(3.4f);
		Assert.Equal(1, Get("slovo"));
		Assert.Equal(new[] { "arappocetak" }, Host.LoadedLevels);
	}

	/// <summary>
	/// The free-hand lesson passes all marks plus two stray points. centar then sits at (2.1, 2.6,
	/// 0) scaled (0.0068, 0.007, 1), and bravo follows zsam. About 10 s later the notebook hides,
	/// sveskacista shows, zsam plays again, and the empty-labelled button is back.
	/// </summary>
	[Fact]
	public void FreeHandLetterAlonePassesAndOpensTheCleanNotebook()
	{
		Notebook("slovo1", true);
		z.tag = "sveska";
		var lesson = Lesson<arapcist>();
		lesson.zsam = new AudioClip { name = "zsam" };
		lesson.centar = Host.Create("centar").transform;
		lesson.sveskacista = Host.Create("sveskacista");
		lesson.sveskacista.active = false;
		Host.Run(0.3f);
		Assert.Equal("zsam", lesson.animation.playing);
		Draw(Marks().Append(Off).Append(Off + Hand + Hand).ToArray(), Hand);
		Assert.True(Host.Click(""));
		Host.Run(0.35f);
		Assert.True((lesson.centar.position - new Vector3(2.1f, 2.6f, 0)).magnitude < 1e-4f);
		Assert.True((lesson.centar.localScale - new Vector3(0.0068f, 0.007f, 1)).magnitude < 1e-4f);
		Host.Run(0.15f);
		Assert.Equal(new[] { "zsam", "bravo" }, Heard(lesson));
		Host.Run(10);
		Assert.False(z.active);
		Assert.True(lesson.sveskacista.active);
		Assert.Equal(new[] { "zsam", "bravo", "zsam" }, Heard(lesson));
		Assert.Contains("", Buttons);
	}

	/// <summary>
	/// slovo 1 selects the second texture. The texture ends at 512 × 512, slovko and cent scale to
	/// 0.1, and the prazno message swaps in the blank.
	/// </summary>
	[Fact]
	public void SlovoPutsABallOnEachDarkPixelOfTheKeyedLetterThenShowsTheBlank()
	{
		Set("slovo", 1);
		Notebook("slovo", true);
		var pic = Letter(32);
		letter.destTex1 = new[] { Blank(), pic };
		Host.Run(0.04f);
		// Expected marks as rounded tenths: x 8–22 and y 8–39, keeping only a column band x < 10
		// and a row band y < 10. They are sorted to compare with the ordered marks.
		var ink = from x in Enumerable.Range(8, 15) from y in Enumerable.Range(8, 32) where x < 10 || y < 10 select (x, y);
		Assert.Equal(ink, Marks().Select(p => ((int)System.Math.Round(p.x * 10), (int)System.Math.Round(p.y * 10))).OrderBy(p => p));
		Assert.Same(pic, z.renderer.material.mainTexture);
		Assert.Equal((512, 512), (pic.width, pic.height));
		Assert.All(new[] { "slovko", "cent" }, n => Assert.Equal(0.1f, GameObject.Find(n).transform.localScale.x, 5));
		z.SendMessage("prazno");
		Assert.Same(letter.prazna, z.renderer.material.mainTexture);
	}

	/// <summary>
	/// slovo 1 with a single texture logs an IndexOutOfRangeException. slovo 0 with slovko inactive
	/// logs a NullReferenceException, yet 56 marks are still placed and cent keeps scale 1.
	/// </summary>
	[Fact]
	public void SlovoPastTheLastLetterOrWithoutSlovkoIsLoggedAndTheFrameGoesOn()
	{
		Set("slovo", 1);
		Notebook("slovo", true);
		Host.Frame();
		Assert.Contains("IndexOutOfRangeException", Host.Errors.Single());
		Set("slovo", 0);
		GameObject.Find("slovko").active = false;
		var again = Host.Create("page", typeof(Renderer), typeof(slovo)).GetComponent<slovo>();
		again.destTex1 = letter.destTex1;
		again.lopta = letter.lopta;
		Host.Frame();
		Assert.Contains("NullReferenceException", Host.Errors.Last());
		Assert.Equal(56, Marks().Length);
		Assert.Equal(1, GameObject.Find("cent").transform.localScale.x);
	}

	/// <summary>
	/// The second dot is 0.02 from the first and is removed, while the one 0.5 away stays. kraj on
	/// the first leaves one part at (1, 2, 3), and kraj1 on the far dot leaves none.
	/// </summary>
	[Fact]
	public void DotBesideAnotherGoesAtStartKrajLeavesItsEffectKraj1GoesSilently()
	{
		var dot = Dot();
		var first = (Transform)Object.Instantiate(dot.transform, new Vector3(1, 2, 3), Quaternion.identity);
		Host.Frame();
		Object.Instantiate(dot.transform, new Vector3(1.02f, 2, 3), Quaternion.identity);
		var far = (Transform)Object.Instantiate(dot.transform, new Vector3(1.5f, 2, 3), Quaternion.identity);
		Host.Frame();
		Assert.Equal(new[] { first.gameObject, far.gameObject }, Named("linija"));
		first.SendMessage("kraj");
		far.SendMessage("kraj1");
		Host.Frame();
		Assert.Empty(Named("linija"));
		Assert.Equal(new Vector3(1, 2, 3), Named("part").Single().transform.position);
	}

	[Fact]
	public void GreenBallShowsOnlyWhenZelenaloptaIsSix()
	{
		// Each ball is created after zelenalopta is set, so its first frame reads 5 and then 6.
		var balls = new[] { 5, 6 }.Select(n =>
		{
			Set("zelenalopta", n);
			var ball = Host.Create("ball", typeof(Renderer));
			ball.renderer.enabled = false;
			ball.AddComponent<NewBehaviourScript58>();
			Host.Frame();
			return ball.renderer.enabled;
		}).ToArray();
		Assert.Equal(new[] { false, true }, balls);
	}

	/// <summary>
	/// The near camel at z 20 is within 100 and the far one at z 120 is not. Facing yaw 90, the
	/// near camel moves 5 along x in the first second.
	/// </summary>
	[Fact]
	public void ClickedCamelWithin100JumpsThenRunsAtTripleSpeed()
	{
		Eye(Vector3.zero);
		var camels = new[] { 20, 120 }.Select(d =>
		{
			var camel = Host.Create("camel", typeof(Animation), typeof(BoxCollider), typeof(NewBehaviourScript29));
			camel.tag = "kamila";
			camel.transform.position = new Vector3(0, 0, d);
			camel.transform.eulerAngles = new Vector3(0, 90, 0);
			return camel.GetComponent<NewBehaviourScript29>();
		}).ToArray();
		Host.Run(1);
		Assert.Equal(5, camels[0].transform.position.x, 3);
		foreach (var c in camels.Reverse())
		{
			var s = Camera.main.WorldToScreenPoint(c.transform.position);
			// Clicks go far camel first, with y measured from the top of the screen. Only the near
			// camel plays skok, then run at speed 3 with brz 4.9.
			Host.Click(new Vector2(s.x, Screen.height - s.y));
		}
		Assert.Equal(new[] { "skok", null }, camels.Select(c => c.animation.playing));
		Host.Run(0.8f);
		Assert.Equal("run", camels[0].animation.playing);
		Assert.Equal(3, camels[0].animation["run"].speed);
		Assert.Equal(4.9f, camels[0].brz);
	}
}
