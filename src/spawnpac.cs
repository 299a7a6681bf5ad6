/*
 * Runs one play session of a wave-based level. It reads the saved level and an easing counter from
 * PlayerPrefs, sets the skybox and a material's emission for that level, and starts one timed
 * spawn coroutine. Levels 1 to 15 follow a fixed script that instantiates prefabs from enemi at a
 * random point of pozicije and sets texvr, which OnGUI turns into a blinking warning icon through
 * titi. Levels above 15 spawn at random through nivoran1, with delays that shrink as the score
 * grows. Hits reported through pogodak lower the on-screen counter; Update starts uspeh once the
 * target is reached, and kraj shows the failure text before both paths save progress and load
 * another scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;



[Serializable]
public class spawnpac : MonoBehaviour {

	/// <summary>
	/// Inside pogodak the parameter of the same name hides this field, so what pogodak adds always
	/// comes from its caller, never from this value.
	/// </summary>
	public int broj;
	/// <summary>
	/// Spawnable prefabs. The level scripts index them directly from 0 to 6, and the random
	/// spawners from 0 to 14, so endless mode needs at least 15 entries.
	/// </summary>
	public Transform[]enemi;
	/// <summary>
	/// Spawn points, picked through ran. Update draws ran from 0 to 8 each frame, so at least nine
	/// entries are needed.
	/// </summary>
	public Transform[]pozicije;
	/// <summary>
	/// Warning icons. OnGUI draws an entry only for texvr 0, 1 and 2.
	/// </summary>
	public Texture[]tex;
	public GUISkin skin;
	/// <summary>
	/// Random spawn-point index, drawn again every frame in Update and read by each spawn step when
	/// its wait ends.
	/// </summary>
	public int ran;
	/// <summary>
	/// Hits counted so far in this session. Update compares it against the level's pogoci target,
	/// and it is never reset within the session.
	/// </summary>
	public int pogoda;
	/// <summary>
	/// Current level, copied from the "nivo5" key in Start and raised by uspeh. Values 1 to 15
	/// index pogoci, and anything above 15 selects endless mode.
	/// </summary>
	public int ni;
	/// <summary>
	/// Outcome flag read by OnGUI: 0 while playing, 1 once kraj runs (Mission Failed) and 2 once
	/// uspeh runs (Mission Complete).
	/// </summary>
	public int a;
	/// <summary>
	/// Set to 1 by the first uspeh call. Update may start uspeh on many frames, and this keeps the
	/// level advance, medal check and scene load to a single run.
	/// </summary>
	public int c;
	/// <summary>
	/// Label font size pushed into the skin on every GUI pass. kraj switches it between 0 and
	/// Screen.height / 8, and the failure text is drawn only while it is above 0.
	/// </summary>
	public int font;
	/// <summary>
	/// Warning selector written by every spawn step. Values 0, 1 and 2 show an icon; any other
	/// value, including the starting 4, shows none. titi sets it back to 4 when a blink ends.
	/// </summary>
	public int texvr;
	/// <summary>
	/// Blink phase driven by titi. Icons are drawn only while it is 0.
	/// </summary>
	public int tim;
	// True while titi runs, so each warning starts one blink.
	private bool blinking;
	public int am;

	public Texture texpau;
	public Texture texpla;
	/// <summary>
	/// Pause state flipped by the OnGUI button: 0 running, 1 paused.
	/// </summary>
	public int pauza;

	/// <summary>
	/// Skybox materials. Fixed levels use indices 0 to 2, and endless mode picks 0 to 3 at random,
	/// so four entries are needed there.
	/// </summary>
	public Material[]oblacno;
	/// <summary>
	/// Material whose "_Emission" colour Start tints for each level.
	/// </summary>
	public Material obl;

	/// <summary>
	/// Drawn by OnGUI while tete is 1, after uspeh awards a medal.
	/// </summary>
	public Texture medal;
	/// <summary>
	/// Spawn-point index used by the latest scripted or nivoran spawn.
	/// </summary>
	private int ran1;
	private int ran2;
	/// <summary>
	/// Hit targets for levels 1 to 15, filled in Start. Entry N-1 equals the number of spawns nivoN
	/// makes, for example 13 for level 5 and 18 for level 15.
	/// </summary>
	private int[] pogoci;
	/// <summary>
	/// Remaining hits shown on screen in levels 1 to 15 (target minus pogoda). In endless mode it
	/// is set from brojran but not displayed.
	/// </summary>
	private int pogodak1;
	/// <summary>
	/// Set to 1 by uspeh when the medal condition holds, which makes OnGUI draw medal.
	/// </summary>
	private int tete;
	/// <summary>
	/// Seconds to wait before the next random spawn in nivoran1 and nivoran. It starts at the
	/// initial value and is drawn again after every spawn.
	/// </summary>
	public float vreran;
	/// <summary>
	/// Endless-mode spawn count and hit target, drawn in Start from the level number.
	/// </summary>
	private int brojran;

	/// <summary>
	/// Easing level, read from "lako" before Start raises it, so it reaches at most 5 through that
	/// increment. Every wait written with "+ 2 * olaks" grows by 2 seconds per step, which is 10
	/// extra seconds per such gap at 5.
	/// </summary>
	public int olaks;
	/// <summary>
	/// Running hit total in endless mode. It is shown as the score, shortens nivoran1's delays and
	/// is saved by kraj.
	/// </summary>
	public int pogodaks;

	/// <summary>
	/// Defaults for the fields. For the public, serialized fields, values stored with the component
	/// replace these when Unity loads it.
	/// </summary>
	public spawnpac()
	{
		broj = 2;
		font = 20;
		texvr = 4;
		am = 4;
		vreran = 2f;
		brojran = 1;
	}

	/// <summary>
	/// Order matters here. Progress is read and adjusted first, then the scene look and hit target
	/// are set, and only then is the level's spawn coroutine started, so the first OnGUI pass
	/// already shows the right counter.
	/// </summary>
	public virtual void Start ()
	{
		pogoci  = new int[]{8, 8, 9, 8, 13, 7, 12, 8, 10, 9, 12, 14, 15, 14, 18};

		// olaks is taken before the increment below. After uspeh clears "lako", the next session
		// gets olaks 0, the one after gets 1, and so on.
		olaks = PlayerPrefs.GetInt("lako");

		// The increment stops once the stored value is 5. From then on every start reads olaks 5
		// until uspeh writes 0 again.
		if(PlayerPrefs.GetInt("lako") < 5)
			PlayerPrefs.SetInt("lako", PlayerPrefs.GetInt("lako") + 1);

		// A missing key reads as 0 and is stored as 1, so a fresh save starts on level 1.
		if(PlayerPrefs.GetInt("nivo5") == 0)
			PlayerPrefs.SetInt("nivo5", 1);

		ni = PlayerPrefs.GetInt("nivo5");


		// Only levels 2, 3, 6, 9, 10, 12 and 14 change the skybox here. Every other level keeps
		// the scene's current skybox and gets the 0.3 grey emission from the final else; endless
		// levels then pick a random skybox below.
		if(ni == 2)
		{
			RenderSettings.skybox = oblacno[0];

			obl.SetColor("_Emission", new Vector4(0.2f, 0.16f, 0.16f, 1));
		}
		else if(ni == 3)
		{
			RenderSettings.skybox = oblacno[1];

			obl.SetColor("_Emission", new Vector4(0.15f, 0.07f, 0.07f, 1));
		}
		else if(ni == 6)
		{
			RenderSettings.skybox = oblacno[1];

			obl.SetColor("_Emission", new Vector4(0.12f, 0.1f, 0.1f, 1));
		}
		else if(ni == 9)
		{
			RenderSettings.skybox = oblacno[2];

			obl.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1));
		}
		else if(ni == 10)
		{
			RenderSettings.skybox = oblacno[1];

			obl.SetColor("_Emission", new Vector4(0.12f, 0.1f, 0.1f, 1));
		}
		else if(ni == 12)
		{
			RenderSettings.skybox = oblacno[0];

			obl.SetColor("_Emission", new Vector4(0.12f, 0.1f, 0.1f, 1));
		}
		else if(ni == 14)
		{
			RenderSettings.skybox = oblacno[2];

			obl.SetColor("_Emission", new Vector4(0.5f, 0.5f, 0.5f, 1));
		}
		else
			obl.SetColor("_Emission", new Vector4(0.3f, 0.3f, 0.3f, 1));



		// Seeds the counter with the level's target, so level 5 shows 13 until the first hit
		// arrives.
		if(ni < 16)
			pogodak1 = pogoci[ni - 1];

		// The stored level is read again for each test, and at most one branch matches. A stored 1
		// starts nivo1, a stored 15 starts nivo15.
		if(PlayerPrefs.GetInt("nivo5") == 1)
			StartCoroutine(nivo1());

		if(PlayerPrefs.GetInt("nivo5") == 2)
			StartCoroutine(nivo2());

		if(PlayerPrefs.GetInt("nivo5") == 3)
			StartCoroutine(nivo3());

		if(PlayerPrefs.GetInt("nivo5") == 4)
			StartCoroutine(nivo4());

		if(PlayerPrefs.GetInt("nivo5") == 5)
			StartCoroutine(nivo5());

		if(PlayerPrefs.GetInt("nivo5") == 6)
			StartCoroutine(nivo6());

		if(PlayerPrefs.GetInt("nivo5") == 7)
			StartCoroutine(nivo7());

		if(PlayerPrefs.GetInt("nivo5") == 8)
			StartCoroutine(nivo8());

		if(PlayerPrefs.GetInt("nivo5") == 9)
			StartCoroutine(nivo9());

		if(PlayerPrefs.GetInt("nivo5") == 10)
			StartCoroutine(nivo10());

		if(PlayerPrefs.GetInt("nivo5") == 11)
			StartCoroutine(nivo11());

		if(PlayerPrefs.GetInt("nivo5") == 12)
			StartCoroutine(nivo12());

		if(PlayerPrefs.GetInt("nivo5") == 13)
			StartCoroutine(nivo13());

		if(PlayerPrefs.GetInt("nivo5") == 14)
			StartCoroutine(nivo14());

		if(PlayerPrefs.GetInt("nivo5") == 15)
			StartCoroutine(nivo15());



		// Endless mode: random spawns, a random skybox and a target derived from the level number.
		if(PlayerPrefs.GetInt("nivo5") > 15)
		{
			StartCoroutine(nivoran1());

			// The integer Random.Range excludes its upper bound, so the target is ni - 6 to ni -
			// 4. At ni 16 it is 10, 11 or 12; at ni 20 it is 14, 15 or 16.
			brojran = UnityEngine.Random.Range(ni - 6, ni - 3);

			// The counter is seeded from brojran, although OnGUI shows pogodaks rather than this
			// value in endless mode.
			pogodak1 = brojran;

			// The upper bound 4 is excluded, so the index is 0 to 3.
			int b = UnityEngine.Random.Range(0, 4);

			RenderSettings.skybox = oblacno[b];
		}
	}

	/// <summary>
	/// Adds broj hits and recomputes the remaining count shown on screen. In levels 1 to 15 the
	/// count runs from the table target down to 0. In endless mode it counts down from brojran, and
	/// pogodaks keeps the running total that becomes the saved last score.
	/// </summary>
	public virtual void pogodak ( int broj  )
	{
		if(ni < 16)
		{
			pogoda += broj;

			// Worked case: on level 3 the target is 9, and after hits adding up to 4 the counter
			// reads 5. If broj pushes pogoda past the target, the value goes negative until uspeh
			// loads the next scene.
			pogodak1 = pogoci[ni - 1] - pogoda;
		}

		// After uspeh raises ni from 15 to 16, later calls in the same scene take this branch
		// instead.
		if(ni > 15)
		{
			pogoda += broj;

			// With brojran 11 and pogoda 4 this gives 7; pogodaks grows by the same broj.
			pogodak1 = brojran - pogoda;

			pogodaks += broj;
		}
	}

	/// <summary>
	/// Endless spawner. It waits vreran seconds, spawns one random prefab at the current random
	/// point, and repeats for at most 1000 spawns, with the pace tied to the score.
	/// </summary>
	public virtual IEnumerator nivoran1 (  )
	{
		// dd records whether enemi[4] has been spawned. Once it has, any later roll of 4 spawns
		// enemi[5] instead, so enemi[4] appears at most once per session.
		int dd = 0;
		int i = 0;
		while((i<1000) ) {
			// The index is rolled before the wait but used after it. The integer overload excludes
			// 15, giving 0 to 14.
			int nep1 = UnityEngine.Random.Range(0, 15);

			// The first wait uses vreran's initial value; every later wait uses the value drawn at
			// the end of the previous pass.
			yield return new WaitForSeconds(vreran);
			if(dd == 0 || nep1 != 4)
				UnityEngine.Object.Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);

			else UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);


			if(nep1 == 4)
				dd = 1;

			// texvr takes the rolled index even when enemi[5] was substituted for 4. Only rolls 0,
			// 1 and 2 blink an icon.
			texvr = nep1;

			// The delay shrinks as the score grows: bbb is 12 plus pogodaks, capped at 40. With
			// pogodaks 0 the upper bound is 24 - 6 = 18 seconds, with 10 it is 24 - 11 = 13, and
			// from 28 on it stays at 4.
			int bbb = 12 + pogodaks;

			if(bbb > 40)
				bbb = 40;

			// bbb / 2 is integer division, but 24f selects the float overload. The delay can
			// therefore be fractional and may reach the upper bound.
			vreran = UnityEngine.Random.Range(2, 24f - bbb / 2);

			i ++;
		}
	}

	/// <summary>
	/// Spawns exactly brojran random prefabs from enemi[0] to enemi[14], with no substitution for
	/// index 4. Its delays depend on the level number rather than the score.
	/// </summary>
	public virtual IEnumerator nivoran (  )
	{
		int i = 0;
		while((i<brojran) ) {
			int nep1 = UnityEngine.Random.Range(0, 15);

			yield return new WaitForSeconds(vreran);
			UnityEngine.Object.Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
			ran1 = ran;
			texvr = nep1;

			// With ni 20 the upper bound is 24 - 10 = 14 seconds. From ni 40 on, the cap holds it
			// at 4.
			int bbb = ni;

			if(bbb > 40)
				bbb = 40;

			vreran = UnityEngine.Random.Range(2, 24f - bbb / 2);

			i ++;
		}
	}

	public virtual void Update ()
	{
		// Spawn coroutines read ran only when they resume, so successive spawns land on
		// independent random points among 0 to 8.
		ran = UnityEngine.Random.Range(0, 9);

		// pogoda > target - 1 is the same as pogoda >= target. The check can stay true on later
		// frames, including after uspeh raises ni, and uspeh then starts again each frame while c
		// limits its one-time work.
		if(ni < 16)
			if(pogoda > (pogoci[ni - 1] - 1))
				StartCoroutine(uspeh());
	}

	public virtual void OnGUI ()
	{
		// The skin and font size are applied on every pass, so a change kraj makes to font shows
		// on the next GUI pass.
		GUI.skin = skin;

		skin.label.fontSize = font;

		string brojp;

		// Levels 1 to 15 show hits still needed, and endless mode shows hits made. "f0" prints the
		// whole number, with a minus sign if the value is below zero.
		if(ni < 16)
			brojp = pogodak1.ToString("f0");
		else
			brojp = pogodaks.ToString("f0");

		GUI.Label(new Rect(3 * Screen.width / 6, Screen.height / 100, Screen.width / 6, Screen.height / 8), brojp);


		// Pause button at the top right. Its height, like its width, is derived from the screen
		// width.
		if(pauza == 0)
		if(GUI.Button(new Rect(12 * Screen.width / 13, Screen.height / 53, Screen.width / 14, Screen.width / 16), "", "pauseii"))
		{
			pauza = 1;

			// A tiny but nonzero time scale. WaitForSeconds counts scaled time, so spawn scripts,
			// icon blinks and the uspeh and kraj delays all stall while paused. The component's
			// AudioSource is stopped as well.
			Time.timeScale = 0.000001f;
			audio.Stop();
		}

		// While paused, the same rect with the "pause<" style restores normal speed and restarts
		// the audio.
		if(pauza == 1)
		if(GUI.Button(new Rect(12 * Screen.width / 13, Screen.height / 53, Screen.width / 14, Screen.width / 16), "", "pause<"))
		{
			pauza = 0;

			Time.timeScale = 1f;
			audio.Play();
		}

		if(pauza == 1)
		GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 2), "PAUSE");


		// Because the text needs font above 0, kraj's switching of font makes it flash. "uspeh" is
		// written as 2 on every pass that draws it.
		if(a == 1 && font > 0)
		{
			GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 2), "Mission Failed");

			PlayerPrefs.SetInt("uspeh", 2);
		}

		// Set by uspeh. "uspeh" is written as 1 on every GUI pass from then until the scene
		// changes.
		if(a == 2)
		{
			GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 2), "Mission Complete");

			PlayerPrefs.SetInt("uspeh", 1);
		}

		// Drawn over the play area once uspeh's medal check has passed.
		if(tete == 1)
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 4, Screen.height / 2, Screen.height / 2), medal);

		// The icon is drawn only while tim is 0, and the blinking guard keeps a second titi from
		// starting while one runs. texvr values 3, 5 and 6 from the level scripts match none of
		// these three branches, so those spawns get no warning.
		if(texvr == 0 && tim == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 80, Screen.height / 6, Screen.height / 6), tex[0]);

			if (!blinking) StartCoroutine(titi());
		}

		if(texvr == 1 && tim == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 80, Screen.height / 6, Screen.height / 6), tex[1]);

			if (!blinking) StartCoroutine(titi());
		}

		if(texvr == 2 && tim == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 80, Screen.height / 6, Screen.height / 6), tex[2]);

			if (!blinking) StartCoroutine(titi());
		}
	}

	/// <summary>
	/// Timeline in scaled seconds: the icon shows from 0 to 0.3, hides to 0.6, shows to 0.9, hides
	/// to 1.2 and shows to 1.5. At 1.5 texvr is cleared, so when tim returns to 0 at 1.6 nothing is
	/// drawn and the blink is over.
	/// </summary>
	public virtual IEnumerator titi (  )
	{
		blinking = true;

		yield return new WaitForSeconds(0.3f);

		tim = 1;

		yield return new WaitForSeconds(0.3f);

		tim = 0;

		yield return new WaitForSeconds(0.3f);

		tim = 1;

		yield return new WaitForSeconds(0.3f);

		tim = 0;

		yield return new WaitForSeconds(0.3f);

		tim = 1;

		// Clearing texvr ends the warning. It also discards a texvr that a spawn wrote during this
		// blink, so that spawn gets no blink of its own.
		texvr = 4;

		yield return new WaitForSeconds(0.1f);

		tim = 0;

		// Cleared last, so the next spawn that sets texvr to 0, 1 or 2 starts a fresh blink.
		blinking = false;
	}

	/// <summary>
	/// Win sequence. The first call advances the saved level, may award a medal, and reloads the
	/// menu scene after 3 scaled seconds.
	/// </summary>
	public virtual IEnumerator uspeh (  )
	{
		// Runs on every call, even repeated ones, so the next level starts with olaks 0.
		PlayerPrefs.SetInt("lako", 0);

		a = 2;

		if(c == 0)
		{
			// Raises the saved level by one, and ni follows. Beating level 15 stores 16, so the
			// next session runs in endless mode.
			PlayerPrefs.SetInt("nivo5", PlayerPrefs.GetInt("nivo5") + 1);

			c = 1;

			ni = PlayerPrefs.GetInt("nivo5");

			// Written before the first wait, so it is stored even if the scene changes during the
			// delay.
			PlayerPrefs.SetInt("pobeda", 1);

			yield return new WaitForSeconds(0.5f);

			// The medal needs "medalja" to be 1 and "nivo51" to equal the level just beaten.
			// Beating level 5 makes ni 6, so "nivo51" must be 5; a medal adds one to "zlato".
			if(PlayerPrefs.GetInt("medalja") == 1)
			if(PlayerPrefs.GetInt("nivo51") + 1 == ni)
			{
				PlayerPrefs.SetInt("zlato", PlayerPrefs.GetInt("zlato") + 1);

				tete = 1;
			}

			yield return new WaitForSeconds(2.5f);

			// Every value of ni falls into exactly one of these two tests, and both load the same
			// scene, so the load happens once.
			if(ni < 16)
				Application.LoadLevel("pocetak4");

			if(ni > 15)
				Application.LoadLevel("pocetak4");
		}
	}

	/// <summary>
	/// Failure sequence: a flips to 1, font drives three flashes of the failure text, and then a
	/// scene is loaded according to the mode.
	/// </summary>
	public virtual IEnumerator kraj (  )
	{
		a = 1;

		// At 0.1-second steps, font runs 0, 0, H/8, 0, H/8, 0, H/8, giving three flashes over 0.6
		// seconds. On a 720-pixel-high screen, H/8 is 90.
		font = 0;

		yield return new WaitForSeconds(0.1f);

		font = 0;

		yield return new WaitForSeconds(0.1f);

		font = Screen.height / 8;

		yield return new WaitForSeconds(0.1f);

		font = 0;

		yield return new WaitForSeconds(0.1f);

		font = Screen.height / 8;

		yield return new WaitForSeconds(0.1f);

		font = 0;

		yield return new WaitForSeconds(0.1f);

		// font stays at Screen.height / 8 for the frames left before the scene changes, so the
		// failure text remains visible.
		font = Screen.height / 8;

		// ni is read at this moment, so a session that uspeh has already moved past 15 takes the
		// endless branch.
		if(ni < 16)
			Application.LoadLevel("pocetak4");
		else
		{
			// Application.LoadLevel switches scenes at the end of the frame, so the score lines
			// below still run. The last score is stored under a separate key for each weapon
			// setting, chosen by oruzje; pocetakpaci16 keeps the best under that key with a 1 added.
			Application.LoadLevel("pocetakpaci16");

			if(PlayerPrefs.GetInt("oruzje") == 1)
				PlayerPrefs.SetInt("hspacm", pogodaks);
			else
				PlayerPrefs.SetInt("hspaca", pogodaks);
		}
	}

	/// <summary>
	/// Scripted level 1 makes eight spawns, matching its target of 8. Like every nivoN step, each
	/// one waits, instantiates at pozicije[ran] and sets texvr so OnGUI can blink a warning. The
	/// waits total 50 + 6 * olaks seconds, for example 80 at olaks 5.
	/// </summary>
	public virtual IEnumerator nivo1 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		// Waits written with "+ 2 * olaks" lengthen by 2 seconds per easing step, while plain
		// waits stay fixed in every level.
		yield return new WaitForSeconds(2f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(4f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}

	/// <summary>
	/// Eight enemi[1] spawns, matching the target of 8, and each one sets texvr 1 so every spawn
	/// blinks the same icon. The waits total 46 + 6 * olaks seconds.
	/// </summary>
	public virtual IEnumerator nivo2 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(3f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(3);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}

	/// <summary>
	/// Nine spawns, matching the target of 9. Mixing enemi[0], enemi[1] and enemi[2] brings up all
	/// three icons. The waits total 55 + 8 * olaks seconds.
	/// </summary>
	public virtual IEnumerator nivo3 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;

		yield return new WaitForSeconds(7);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(3f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}

	/// <summary>
	/// Eight spawns, matching the target of 8. The enemi[5] steps set texvr 5, which draws no icon,
	/// so only the enemi[1] spawns are announced.
	/// </summary>
	public virtual IEnumerator nivo4 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(15);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(6f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(6);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(7);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;
	}

	/// <summary>
	/// Thirteen spawns, matching the target of 13, mixing enemi[0], enemi[2] and enemi[5]. Only the
	/// 0 and 2 steps blink an icon.
	/// </summary>
	public virtual IEnumerator nivo5 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(6f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(7);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(15);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;

		yield return new WaitForSeconds(4f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(11);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(6f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(6);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}

	/// <summary>
	/// Seven enemi[3] spawns, matching the target of 7. texvr 3 has no icon, so this level shows no
	/// warnings, and its first wait is 3 seconds rather than 2.
	/// </summary>
	public virtual IEnumerator nivo6 (  )
	{
		yield return new WaitForSeconds(3);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
	}

	/// <summary>
	/// Twelve spawns, matching the target of 12, including one enemi[4] placed at a spawn point.
	/// Only the enemi[1] steps blink an icon.
	/// </summary>
	public virtual IEnumerator nivo7 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 4;

		yield return new WaitForSeconds(15);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(3f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(6f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(6);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
	}

	/// <summary>
	/// Eight spawns of enemi[0] and enemi[1], matching the target of 8. Every step blinks an icon.
	/// </summary>
	public virtual IEnumerator nivo8 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(11);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}

	/// <summary>
	/// Ten spawns, matching the target of 10, mixing enemi[1], enemi[3] and enemi[5]. Only the
	/// enemi[1] steps blink an icon.
	/// </summary>
	public virtual IEnumerator nivo9 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;

		yield return new WaitForSeconds(9);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 5;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
	}

	/// <summary>
	/// Nine spawns, matching the target of 9, adding enemi[6]. The enemi[6] steps set texvr 6 and
	/// draw no icon.
	/// </summary>
	public virtual IEnumerator nivo10 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(3f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
	}

	/// <summary>
	/// Twelve spawns, matching the target of 12, mostly enemi[6] with enemi[1] between them. Only
	/// the enemi[1] steps are announced.
	/// </summary>
	public virtual IEnumerator nivo11 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(7);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(14);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
	}

	/// <summary>
	/// Fourteen spawns, matching the target of 14, from enemi[5], enemi[2] and enemi[3]. Only the
	/// two enemi[2] steps blink an icon.
	/// </summary>
	public virtual IEnumerator nivo12 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		ran1 = ran;

		yield return new WaitForSeconds(11);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		ran1 = ran;

		yield return new WaitForSeconds(11);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
	}

	/// <summary>
	/// Fifteen spawns, matching the target of 15, alternating between enemi[1] and enemi[6]. Only
	/// the enemi[1] steps blink an icon.
	/// </summary>
	public virtual IEnumerator nivo13 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(6f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(11);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(5f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(9f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;
	}

	/// <summary>
	/// Fourteen spawns, matching the target of 14, from enemi[5], enemi[3] and enemi[6]. None of
	/// these indices has an icon, so nothing blinks in this level.
	/// </summary>
	public virtual IEnumerator nivo14 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(5);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(11);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(14);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(7f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(7);
		UnityEngine.Object.Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
	}

	/// <summary>
	/// Eighteen spawns, matching the target of 18, the largest in pogoci. Only the enemi[1] steps
	/// blink an icon.
	/// </summary>
	public virtual IEnumerator nivo15 (  )
	{
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(7f + 2 * olaks);
		// This enemi[4] is placed at the prefab's own stored position and rotation, not at a spawn
		// point, so ran plays no part in its placement even though ran1 is still updated.
		UnityEngine.Object.Instantiate(enemi[4], enemi[4].position, enemi[4].rotation);
		texvr = 4;
		ran1 = ran;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(15);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(4f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(6f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(12);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(10f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(6);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;

		yield return new WaitForSeconds(8);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;

		yield return new WaitForSeconds(8f + 2 * olaks);
		UnityEngine.Object.Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;

		yield return new WaitForSeconds(10);
		UnityEngine.Object.Instantiate(enemi[6], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
	}
}
