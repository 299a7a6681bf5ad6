/*
 * Runs one stage of a wave-based spawning game as a Unity component. Start reads the stage number
 * from the PlayerPrefs key "nivo3", sets the skybox and an emission tint, and starts one spawn
 * coroutine: a scripted wave for stages 1 to 15, or an endless random spawner above that. Every
 * spawn places a prefab from enemi at pozicije[ran], where Update redraws ran each frame, and sets
 * texvr, which OnGUI turns into a blinking warning icon through titi. Hits arrive through pogodak;
 * Update starts uspeh once the stage target is met, while kraj handles failure, and both write
 * PlayerPrefs and load another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawnstalingrad : MonoBehaviour
{
	public int broj = 2;
	/// <summary>
	/// Enemy prefabs indexed by type; the scripted stages use indices 0 to 5, while the endless
	/// spawner draws from 0 to 14, so it needs at least 15 entries.
	/// </summary>
	public Transform[] enemi;
	/// <summary>
	/// Spawn points, indexed by ran, which Update draws from 0 to 8, so at least 9 entries are
	/// needed.
	/// </summary>
	public Transform[] pozicije;
	/// <summary>
	/// Warning icons for enemy types 0, 1 and 2; OnGUI draws no icon for any other texvr value.
	/// </summary>
	public Texture[] tex;
	public GUISkin skin;
	/// <summary>
	/// ran is the spawn point for the next spawn, pogoda the hits counted this stage, and ni the
	/// stage number loaded in Start.
	/// </summary>
	public int ran, pogoda, ni;
	/// <summary>
	/// a selects the outcome label (1 failed, 2 complete); c makes uspeh advance the stage only
	/// once.
	/// </summary>
	public int a, c;
	/// <summary>
	/// Font size for skin labels; kraj switches it between 0 and a size so that "Mission Failed"
	/// flashes.
	/// </summary>
	public int font = 20;
	/// <summary>
	/// Type of the last spawn, used to pick a warning icon; 4 is the idle value that titi restores
	/// when a blink ends.
	/// </summary>
	public int texvr = 4;
	/// <summary>
	/// Blink phase: 0 draws the icon and 1 hides it.
	/// </summary>
	public int tim;
	// True while titi runs, so each warning starts one blink.
	private bool blinking;
	public int am = 4;
	public Texture texpau, texpla;
	/// <summary>
	/// 0 while playing and 1 while paused, toggled by the OnGUI button.
	/// </summary>
	public int pauza;
	/// <summary>
	/// Skybox materials chosen by stage; endless mode picks index 0 to 3, so at least four are
	/// needed.
	/// </summary>
	public Material[] oblacno;
	/// <summary>
	/// Material whose "_Emission" colour Start tints for each stage.
	/// </summary>
	public Material obl;
	public Texture medal;
	/// <summary>
	/// Spawn point of the last scripted spawn; Update only replaces ran with a new draw that
	/// differs from it.
	/// </summary>
	private int ran1, ran2;
	/// <summary>
	/// Hits needed for stages 1 to 15, indexed by ni - 1.
	/// </summary>
	private int[] pogoci;
	/// <summary>
	/// Hits still needed, shown by OnGUI below stage 16.
	/// </summary>
	private int pogodak1;
	/// <summary>
	/// Set to 1 by uspeh when a medal is awarded, which makes OnGUI draw the medal texture.
	/// </summary>
	private int tete;
	/// <summary>
	/// Seconds before the next random spawn; the random spawners draw a new value after each spawn.
	/// </summary>
	public float vreran=2f;
	/// <summary>
	/// Endless-mode hit target, drawn in Start.
	/// </summary>
	private int brojran = 1;
	/// <summary>
	/// Copy of "lako" taken before Start increments it; scripted waits add 2 * olaks seconds.
	/// </summary>
	public int olaks;
	/// <summary>
	/// Endless-mode running hit total.
	/// </summary>
	public int pogodaks;
	/// <summary>
	/// Sets up the stage from saved prefs and starts its spawn coroutine.
	/// </summary>
	public virtual void Start()
	{
		// For example, stage 1 needs pogoci[0] = 10 hits and stage 15 needs pogoci[14] = 15.
		pogoci = new int[] { 10, 9, 9, 9, 10, 8, 9, 9, 11, 12, 9, 9, 7, 12, 15 };
		// olaks takes the stored value before the increment below, so the first attempt after
		// uspeh resets "lako" to 0 gets olaks 0, the next gets 1, and so on until "lako" stops
		// growing at 4.
		olaks=PlayerPrefs.GetInt("lako");
		if(PlayerPrefs.GetInt("lako")<4)
			PlayerPrefs.SetInt("lako",PlayerPrefs.GetInt("lako")+1);
		// An unset or zero "nivo3" is treated as stage 1.
		if (PlayerPrefs.GetInt("nivo3") == 0)
			PlayerPrefs.SetInt("nivo3", 1);
		ni = PlayerPrefs.GetInt("nivo3");
		// Stages 2, 3, 6, 9, 10, 12 and 14 get their own skybox and tint; the rest keep the scene
		// skybox and get a grey emission of 0.3.
		if (ni == 2)
		{
			RenderSettings.skybox=oblacno[0];
			obl.SetColor("_Emission", new Color(0.2f,0.16f,0.16f,1));
		}
		else if (ni == 3)
		{
			RenderSettings.skybox=oblacno[1];
			obl.SetColor("_Emission", new Color(0.15f,0.07f,0.07f,1));
		}
		else if (ni == 6)
		{
			RenderSettings.skybox=oblacno[1];
			obl.SetColor("_Emission", new Color(0.12f,0.1f,0.1f,1));
		}
		else if (ni == 9)
		{
			RenderSettings.skybox=oblacno[2];
			obl.SetColor("_Emission", new Color(0.5f,0.5f,0.5f,1));
		}
		else if (ni == 10)
		{
			RenderSettings.skybox=oblacno[1];
			obl.SetColor("_Emission", new Color(0.12f,0.1f,0.1f,1));
		}
		else if (ni == 12)
		{
			RenderSettings.skybox=oblacno[0];
			obl.SetColor("_Emission", new Color(0.12f,0.1f,0.1f,1));
		}
		else if (ni == 14)
		{
			RenderSettings.skybox=oblacno[2];
			obl.SetColor("_Emission", new Color(0.5f,0.5f,0.5f,1));
		}
		else
			obl.SetColor("_Emission", new Color(0.3f,0.3f,0.3f,1));
		// The guard keeps the index within the 15 entries of pogoci; endless stages set pogodak1
		// further down.
		if(ni<16)
		pogodak1 = pogoci[ni - 1];
			// Only the block whose value equals "nivo3" starts a coroutine, so a stage runs
			// exactly one spawner.
			if (PlayerPrefs.GetInt("nivo3") == 1)
				StartCoroutine(nivo1());
			if (PlayerPrefs.GetInt("nivo3") == 2)
				StartCoroutine(nivo2()); 
			if (PlayerPrefs.GetInt("nivo3") == 3)
				StartCoroutine(nivo3());
			if (PlayerPrefs.GetInt("nivo3") == 4)
				StartCoroutine(nivo4());
			if (PlayerPrefs.GetInt("nivo3") == 5)
				StartCoroutine(nivo5());
			if (PlayerPrefs.GetInt("nivo3") == 6)
				StartCoroutine(nivo6());
			if (PlayerPrefs.GetInt("nivo3") == 7)
				StartCoroutine(nivo7());
			if (PlayerPrefs.GetInt("nivo3") == 8)
				StartCoroutine(nivo8());
			if (PlayerPrefs.GetInt("nivo3") == 9)
				StartCoroutine(nivo9());
			if (PlayerPrefs.GetInt("nivo3") == 10)
				StartCoroutine(nivo10());
			if (PlayerPrefs.GetInt("nivo3") == 11)
				StartCoroutine(nivo11());
			if (PlayerPrefs.GetInt("nivo3") == 12)
				StartCoroutine(nivo12());
			if (PlayerPrefs.GetInt("nivo3") == 13)
				StartCoroutine(nivo13());
			if (PlayerPrefs.GetInt("nivo3") == 14)
				StartCoroutine(nivo14());
			if (PlayerPrefs.GetInt("nivo3") == 15)
				StartCoroutine(nivo15());
			if (PlayerPrefs.GetInt("nivo3") > 15)
			{
				// The spawner is started before brojran is drawn; its first spawn only happens
				// after a wait, so the order has no effect.
				StartCoroutine(nivoran1());
				// The integer Range excludes its upper bound; for example ni = 16 gives a target
				// of 10, 11 or 12.
				brojran=Random.Range(ni-6,ni-3);
				pogodak1=brojran;
				// k is 0 to 3 and replaces any skybox that the stage branches set above.
				int k=Random.Range(0,4);
				RenderSettings.skybox=oblacno[k];
			}
	}
	/// <summary>
	/// Called with the number of hits to add. Below stage 16 pogodak1 counts down the hits still
	/// needed. In endless mode pogodaks is the running total that OnGUI shows and kraj saves as the
	/// last score.
	/// </summary>
	public virtual void pogodak(int broj)
	{
		// Example: at stage 2 (target 9), hits of 3 and then 2 make pogoda 5 and pogodak1 4.
		if (ni < 16)
		{
			pogoda += broj;
			pogodak1 = pogoci[ni - 1] - pogoda;
		}
		if(ni>15)
		{
			pogoda += broj;
			// pogodak1 can go below zero here; OnGUI shows pogodaks instead in endless mode.
			pogodak1 = brojran - pogoda;
			pogodaks+=broj;
		}
	}
	/// <summary>
	/// Endless spawner with up to 1000 spawns, each after vreran seconds, picking an enemy type
	/// from 0 to 14 at the current spawn point.
	/// </summary>
	public virtual IEnumerator nivoran1()
	{
		int dd=0;
		for (int i = 0; i < 1000; i++)
		{
			int nep1 = Random.Range(0, 15);
			yield return new WaitForSeconds(vreran);
			// dd records that type 4 has already spawned, so later draws of 4 spawn type 5 instead
			// and type 4 appears at most once; texvr still gets the drawn value.
			if(dd==0 || nep1!=4)
			Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
			else
				Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
			if(nep1==4)
			dd=1;
			texvr = nep1;
			// The delay shrinks as the total grows, capped at 40: pogodaks 0 gives bbb 12 and a
			// wait of 2 to 18 seconds, while pogodaks 28 or more gives bbb 40 and a wait of 2 to 4
			// seconds. bbb / 2 is integer division.
			int bbb=12+pogodaks;
			if(bbb>40)
				bbb=40;
			vreran=Random.Range(2f,24f-(bbb/2));
		}
	}
	/// <summary>
	/// Spawns brojran random enemies of types 0 to 14, one every vreran seconds, recording each
	/// spawn point in ran1.
	/// </summary>
	public virtual IEnumerator nivoran()
	{
		for (int i = 0; i < brojran; i++)
		{
			int nep1 = Random.Range(0, 15);
			yield return new WaitForSeconds(vreran);
			Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
			ran1 = ran;
			texvr = nep1;
			// Here the delay depends on the stage: ni = 20 gives 24 - 10, so a wait of 2 to 14
			// seconds; from stage 40 on it stays at 2 to 4.
			int bbb=ni;
			if(bbb>40)
				bbb=40;
			vreran=Random.Range(2f,24f-(bbb/2));
		}
	}
	public virtual void Update()
	{
		// Range(0, 9) returns 0 to 8. A draw equal to the last spawn point is dropped and ran
		// keeps its previous value.
		ran2 = Random.Range(0, 9);
		if (ran2 != ran1)
			ran = ran2;
		// This is the same as pogoda >= target. It holds on every later frame too, so uspeh starts
		// once per frame; only its first run passes the c guard.
		if (ni < 16 && pogoda > pogoci[ni - 1]-1)
			StartCoroutine(uspeh());
	}
	public virtual void OnGUI()
	{
		// The skin label size is set on every GUI call, so kraj's changes to font show up at once.
		GUI.skin = skin;
		skin.label.fontSize = font;
		string b;
		// The stage counter shows the hits remaining; endless mode shows the total so far.
		if(ni<16)
			b= pogodak1.ToString("f0");
		else
			b=pogodaks.ToString("f0");
		GUI.Label(new Rect(3 * Screen.width/ 6, Screen.height /100, Screen.width /6, Screen.height/8), b);
	
		// Pausing scales time down to almost nothing, so every scaled WaitForSeconds here,
		// including the spawn waits and blinks, barely advances until resume sets the scale back
		// to 1.
		if (pauza == 0)
			if (GUI.Button(new Rect(12 * Screen.width / 13, Screen.height / 53, Screen.width / 14, Screen.width / 16), string.Empty, "pauseii"))
			{
				pauza = 1;
				Time.timeScale = 0.000001f;
				audio.Stop();
			}
		if (pauza == 1)
			if (GUI.Button(new Rect(12 * Screen.width / 13, Screen.height / 53, Screen.width / 14, Screen.width / 16), string.Empty, "pause<"))
			{
				pauza = 0;
				Time.timeScale = 1;
				audio.Play();
			}
			// This check runs whether or not the button above was drawn, so "PAUSE" shows for as
			// long as pauza is 1.
			if(pauza==1)
				GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "PAUSE");
		
		// The label only draws on the frames of kraj where font is non-zero, so it flashes;
		// "uspeh" is written again on every GUI call while a is 1.
		if (a==1 && font>0)
		{
			GUI.Label(new Rect(Screen.width/ 4, Screen.height/3, Screen.width/2, Screen.height/2), "Mission Failed");
			PlayerPrefs.SetInt("uspeh",2);
		}
		if(a==2)
		{
			GUI.Label(new Rect(Screen.width/ 4, Screen.height/3, Screen.width/2, Screen.height/2), "Mission Complete");
			PlayerPrefs.SetInt("uspeh",1);
		}
		if(tete==1)
			GUI.DrawTexture(new Rect(Screen.width/ 2, Screen.height/4, Screen.height/2, Screen.height/2), medal);

		// The icon draws only while tim is 0, and the blinking flag lets one titi run at a time; a
		// spawn during a blink swaps the icon without restarting the blink.
		if (texvr == 0 && tim == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, 1* Screen.height / 80, Screen.height / 6, Screen.height /6), tex[0]);
			if (!blinking) StartCoroutine(titi());
		}
		if (texvr == 1 && tim == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, 1*Screen.height / 80, Screen.height / 6, Screen.height /6), tex[1]);
			if (!blinking) StartCoroutine(titi());
		}
		if (texvr == 2 && tim == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, 1*Screen.height / 80, Screen.height / 6, Screen.height /6), tex[2]);
			if (!blinking) StartCoroutine(titi());
		}
	}
	/// <summary>
	/// Blink timeline: 0.3 s shown, 0.3 s hidden, 0.3 s shown, 0.3 s hidden, 0.3 s shown, then
	/// hidden. texvr returns to 4 before tim is cleared, so when the icon could show again, no icon
	/// matches and no new blink starts.
	/// </summary>
	public virtual IEnumerator titi()
	{
		blinking = true;
		yield return new WaitForSeconds(.3f);
		tim = 1;
		yield return new WaitForSeconds(.3f);
		tim = 0;
		yield return new WaitForSeconds(.3f);
		tim = 1;
		yield return new WaitForSeconds(.3f);
		tim = 0;
		yield return new WaitForSeconds(.3f);
		tim = 1;
		texvr = 4;
		yield return new WaitForSeconds(.1f);
		tim = 0;
		blinking = false;
	}
	public virtual IEnumerator uspeh()
	{
		// Resetting "lako" means the next stage starts with olaks 0, so without the extra delays.
		PlayerPrefs.SetInt("lako",0);
		a = 2;
		// c stops the many uspeh runs that Update starts from advancing the stage more than once.
		if (c == 0)
		{
			PlayerPrefs.SetInt("nivo3", PlayerPrefs.GetInt("nivo3") + 1);
			c = 1;
			// ni now holds the next stage, which the medal check below compares against.
			ni = PlayerPrefs.GetInt("nivo3");
			PlayerPrefs.SetInt("pobeda", 1);
			yield return new WaitForSeconds(.5f);
			// A medal is given when "medalja" is 1 and "nivo31" equals the stage just finished; it
			// adds one to "zlato" and shows the medal during the wait below.
			if (PlayerPrefs.GetInt("medalja") == 1 && PlayerPrefs.GetInt("nivo31") + 1 == ni)
			{
				PlayerPrefs.SetInt("zlato", PlayerPrefs.GetInt("zlato") + 1);
				tete=1;
			}
			yield return new WaitForSeconds(2.5f);
			// Both branches load the same scene.
			if (ni < 16)
				Application.LoadLevel("pocetak2");
			if(ni>15)
				Application.LoadLevel("pocetak2");
		}
	}
	public virtual IEnumerator kraj()
	{
		// font changes every 0.1 s, hiding and showing "Mission Failed" three times before the
		// scene changes.
		a = 1;
		font = 0;
		yield return new WaitForSeconds(.1f);
		font = 0;
		yield return new WaitForSeconds(.1f);
		font = Screen.height / 8;
		yield return new WaitForSeconds(.1f);
		font = 0;
		yield return new WaitForSeconds(.1f);
		font = Screen.height / 8;
		yield return new WaitForSeconds(.1f);
		font = 0;
		yield return new WaitForSeconds(.1f);
		font = Screen.height / 8;
		if (ni < 16)
			Application.LoadLevel("pocetak2");
		else
		{
			// LoadLevel only switches scenes once the frame ends, so the last-score writes below
			// still run. In endless mode the total hits is stored under a separate key for each
			// "oruzje" value 1 to 3; any other value saves nothing. pocetakstal16 keeps the best
			// under that key with a 1 added.
			Application.LoadLevel("pocetakstal16");
			if (PlayerPrefs.GetInt("oruzje") == 1)
				PlayerPrefs.SetInt("hsstam", pogodaks);
			if (PlayerPrefs.GetInt("oruzje") == 2)
				PlayerPrefs.SetInt("hsstaa", pogodaks);
			if (PlayerPrefs.GetInt("oruzje") == 3)
				PlayerPrefs.SetInt("hsstat", pogodaks);
		}
	}
	/// <summary>
	/// Stage 1 script: eight type 0 and type 2 spawns. Each step waits, spawns at pozicije[ran],
	/// saves the point in ran1 and sets texvr to start the icon. Waits total 41 + 6 * olaks
	/// seconds; olaks 2 makes it 53.
	/// </summary>
	public virtual IEnumerator nivo1()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(4);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds(6+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	/// <summary>
	/// Stage 2: nine spawns of types 0, 1 and 3; type 3 shows no icon, since OnGUI only draws 0 to
	/// 2. Three waits add 2 * olaks.
	/// </summary>
	public virtual IEnumerator nivo2()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(12+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(3);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(3+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(3);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	/// <summary>
	/// Stage 3: nine spawns of types 0 and 1, three waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo3()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(3+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}
	/// <summary>
	/// Stage 4: nine spawns of types 0 and 1 with gaps of up to 15 seconds, three of them
	/// lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo4()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(10+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	/// <summary>
	/// Stage 5: eight spawns of types 0, 2 and 3; the last spawn does not update ran1.
	/// </summary>
	public virtual IEnumerator nivo5()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(6);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(4);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(4+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(8+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(4);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	/// <summary>
	/// Stage 6: eight spawns of types 0, 1 and 3, three waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo6()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(4+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(3);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;
		yield return new WaitForSeconds(3+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
	}
	/// <summary>
	/// Stage 7: five spawns alternating types 0 and 2, two waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo7()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds(12+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	/// <summary>
	/// Stage 8: seven spawns of types 0, 1 and 2; the last spawn does not update ran1.
	/// </summary>
	public virtual IEnumerator nivo8()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds(8+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	/// <summary>
	/// Stage 9: eleven spawns alternating types 1 and 0, beginning and ending with type 1; five
	/// waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo9()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(6+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(6+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(8+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(6);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}
	/// <summary>
	/// Stage 10: twelve spawns of types 0, 1 and 3, five waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo10()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(3+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(3+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds(9+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
	}
	/// <summary>
	/// Stage 11: nine spawns of types 0 and 1, three waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo11()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(4);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(9+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(8+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}
	/// <summary>
	/// Stage 12: nine spawns of types 0, 3 and 4. Setting texvr to 4 equals the idle value, so type
	/// 4 spawns show no icon.
	/// </summary>
	public virtual IEnumerator nivo12()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds(7+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
	}
	/// <summary>
	/// Stage 13: seven spawns, mostly type 5 with two of type 0; only the type 0 spawns get an
	/// icon.
	/// </summary>
	public virtual IEnumerator nivo13()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(8+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(6+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
	}
	/// <summary>
	/// Stage 14: twelve spawns of types 0, 1 and 5, four waits lengthened by olaks.
	/// </summary>
	public virtual IEnumerator nivo14()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;
		yield return new WaitForSeconds(10+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;
		yield return new WaitForSeconds(4+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(3);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;
		yield return new WaitForSeconds(10+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(10+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(3);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		ran1 = ran;
	}
	/// <summary>
	/// Stage 15: fifteen spawns of types 0, 3 and 5, five waits lengthened by olaks; only the three
	/// type 0 spawns get an icon.
	/// </summary>
	public virtual IEnumerator nivo15()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(5+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(4);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(10+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(6);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(10+(2*olaks));
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(6);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds(6);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(8+(2*olaks));
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(3);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds(6+(2*olaks));
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
		yield return new WaitForSeconds(6);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		ran1 = ran;
	}
}
