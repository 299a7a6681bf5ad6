/*
 * Drives one level of a scene from the level number saved in PlayerPrefs. Start picks the sky and
 * the kill target for that level and starts one spawn coroutine: a fixed script for levels 1 to
 * 15, or an endless random spawner from level 16 on. Each spawn sets texvr, which OnGUI turns into
 * a short blinking alert through titi. Kills arrive through pogodak; once a fixed level's target
 * is met, Update starts uspeh, which saves the next level and loads the menu scene, while kraj
 * shows the failure message and leaves the level. OnGUI also draws the counter, the pause button
 * and the result messages.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawnengleska : MonoBehaviour {
	
	public int broj = 2;
	/// <summary>
	/// Enemy prefabs by index; the endless spawner picks indices 0 to 14, so it needs at least 15
	/// entries.
	/// </summary>
	public Transform[] enemi;
	/// <summary>
	/// Spawn points; spawns use pozicije[ran] with ran from 0 to 8, so at least 9 are needed.
	/// </summary>
	public Transform[] pozicije;
	public Texture[] tex;
	public GUISkin skin;
	/// <summary>
	/// Spawn-point index redrawn every frame in Update; each spawn reads whatever value it holds at
	/// that moment.
	/// </summary>
	public int ran;
	/// <summary>
	/// Kills counted so far in this scene through pogodak.
	/// </summary>
	public int pogoda;
	/// <summary>
	/// Level number copied from the "nivo" key in Start; levels above 15 are endless.
	/// </summary>
	public int ni;
	/// <summary>
	/// Result state read by OnGUI: 1 shows "Mission Failed" (set by kraj), 2 shows "Mission
	/// Complete" (set by uspeh).
	/// </summary>
	public int a;
	/// <summary>
	/// Set to 1 by the first uspeh run, so the level advance and scene load happen once, even
	/// though Update starts uspeh again every frame once the target is met.
	/// </summary>
	public int c;
	/// <summary>
	/// Label font size; kraj switches it between 0 and Screen.height / 8 to blink the failure text.
	/// </summary>
	public int font = 20;
	/// <summary>
	/// Alert selector set by each spawn; 4 is the idle value.
	/// </summary>
	public int texvr = 4;
	/// <summary>
	/// While 1 the alert icon is hidden; the icon draws only when tim is 0, which is how titi makes
	/// it blink.
	/// </summary>
	public int tim;
	// True while titi runs, so each warning starts one blink.
	private bool blinking;
	public Texture texpau;
	public Texture texpla;
	/// <summary>
	/// 0 while playing, 1 while paused; decides which pause button OnGUI draws.
	/// </summary>
	public int pauza;
	public int am = 4;
	/// <summary>
	/// Sky materials; Start uses indices 0 to 2 on chosen levels and a random 0 to 3 on endless
	/// levels, so it needs four.
	/// </summary>
	public Material[] oblacno;
	/// <summary>
	/// Material whose "_Emission" colour Start sets per level.
	/// </summary>
	public Material obl;
	public Texture medal;
	public Texture prst;
	public Texture bang;
	/// <summary>
	/// Set to 1 by mumu four seconds in, which hides the level 1 hint images.
	/// </summary>
	private int cc;
	/// <summary>
	/// Kills needed per fixed level, indexed by level minus one: level 1 needs 6, level 3 needs 10.
	/// </summary>
	private int[] pogoci;
	/// <summary>
	/// Number shown on the counter for fixed levels: kills still needed.
	/// </summary>
	private int pogodak1;
	
	/// <summary>
	/// Set to 1 by uspeh when a medal is earned, which makes OnGUI draw it.
	/// </summary>
	private int tete;
	
	/// <summary>
	/// Seconds before the next endless spawn; rerolled after each spawn.
	/// </summary>
	public float vreran = 2;
	/// <summary>
	/// Kill target for endless levels, drawn in Start.
	/// </summary>
	private int brojran = 1;
	/// <summary>
	/// Running endless score; it also shortens the endless spawn delay.
	/// </summary>
	public int pogodaks;
	/// <summary>
	/// The "lako" value read in Start before it is raised; every scripted wait after the first adds
	/// 2 * olaks seconds.
	/// </summary>
	public int olaks;
	
	
	
	    
	public virtual void Start () {
		// Levels 1 to 15 map to indices 0 to 14.
		pogoci = new int[]{6,3,10,7,6,7,11,6,12,9,6,6,8,10,9};
		if (PlayerPrefs.GetInt("lako") == 0)
			PlayerPrefs.SetInt("lako",0);
		// olaks takes the stored value, then the stored value rises by one up to 5, and uspeh
		// resets it to 0. So it counts Starts since the last success, capped: first try 0, fourth
		// try 3, sixth try and later 5.
		olaks = PlayerPrefs.GetInt("lako");
		if (PlayerPrefs.GetInt("lako") < 5) 
			PlayerPrefs.SetInt("lako",PlayerPrefs.GetInt("lako") +1);
		// With no saved level the key reads 0, so play starts at level 1.
		if (PlayerPrefs.GetInt("nivo") == 0)
			PlayerPrefs.SetInt("nivo", 1);
		ni = PlayerPrefs.GetInt("nivo");
		
		
		
	// Only levels 2, 3, 6, 9, 10, 12 and 14 change the skybox here; other levels keep the scene's
	// own sky and get the 0.3 grey emission from the final else.
	if (ni == 2) {
			RenderSettings.skybox = oblacno[0];
			obl.SetColor("_Emission",new Vector4(0.2f,0.16f,0.16f,1));
		}
		
	else if (ni == 3) {
				RenderSettings.skybox = oblacno[1];
				obl.SetColor("_Emission",new Vector4(0.15f,0.07f,0.07f,1));
			
		}
	else if (ni == 6) {
				RenderSettings.skybox = oblacno[1];
				obl.SetColor("_Emission",new Vector4(0.12f,0.1f,0.1f,1));
			
		}
	
	else if (ni == 9) {
				RenderSettings.skybox = oblacno[2];
				obl.SetColor("_Emission",new Vector4(0.5f,0.5f,0.5f,1));
			
		}
		
	else if (ni == 10) {
				RenderSettings.skybox = oblacno[1];
				obl.SetColor("_Emission",new Vector4(0.12f,0.1f,0.1f,1));
			
		}
	else if (ni == 12) {
				RenderSettings.skybox = oblacno[0];
				obl.SetColor("_Emission",new Vector4(0.12f,0.1f,0.1f,1));
			
		}
	else if (ni == 14) {
				RenderSettings.skybox = oblacno[2];
				obl.SetColor("_Emission",new Vector4(0.5f,0.5f,0.5f,1));
			
		}	
		
		else
			obl.SetColor("_Emission",new Vector4(0.3f,0.3f,0.3f,1));
		// Seeds the counter with the full target, e.g. level 4 shows 7 before any kill.
		if (ni < 16)
			pogodak1 = pogoci[ni - 1];
		// At most one of these matches, since nivo is not changed between the checks.
		if (PlayerPrefs.GetInt("nivo") == 1) 
		StartCoroutine(nivo1());
		if (PlayerPrefs.GetInt("nivo") == 2) 
			StartCoroutine(nivo2());
		if (PlayerPrefs.GetInt("nivo") == 3) 
		StartCoroutine(nivo3());
		if (PlayerPrefs.GetInt("nivo") == 4) 
		StartCoroutine(nivo4());
		if (PlayerPrefs.GetInt("nivo") == 5) 
		StartCoroutine(nivo5());
		if (PlayerPrefs.GetInt("nivo") == 6) 
		StartCoroutine(nivo6());
		if (PlayerPrefs.GetInt("nivo") == 7) 
		StartCoroutine(nivo7());
		if (PlayerPrefs.GetInt("nivo") == 8) 
			StartCoroutine(nivo8());
		if (PlayerPrefs.GetInt("nivo") == 9) 
		StartCoroutine(nivo9());
		if (PlayerPrefs.GetInt("nivo") == 10) 
		StartCoroutine(nivo10());
		if (PlayerPrefs.GetInt("nivo") == 11) 
		StartCoroutine(nivo11());
		if (PlayerPrefs.GetInt("nivo") == 12) 
		StartCoroutine(nivo12());
		if (PlayerPrefs.GetInt("nivo") == 13) 
		StartCoroutine(nivo13());
		if (PlayerPrefs.GetInt("nivo") == 14) 
		StartCoroutine(nivo14());
		if (PlayerPrefs.GetInt("nivo") == 15) 
		StartCoroutine(nivo15());
		
		// Endless levels: the spawner runs up to 1000 waves and the kill target is random.
		// Random.Range on ints excludes the upper bound, so level 16 draws 10, 11 or 12, and level
		// 20 draws 14, 15 or 16.
		if (PlayerPrefs.GetInt("nivo") > 15) {
			StartCoroutine(nivoran1());
			brojran = Random.Range(ni - 6,ni-3);
			pogodak1 = brojran;
			// Picks sky 0 to 3, replacing any sky set above.
			int rr = Random.Range(0,4);
			RenderSettings.skybox = oblacno[rr];
			
		}
			
		
	}
	
	/// <summary>
	/// Called with the number of kills to add. On fixed levels pogodak1 shows the kills still
	/// needed. On endless levels pogodaks keeps the running score that kraj stores as the last
	/// score.
	/// </summary>
	public virtual void pogodak(int broj)
		{
		// On fixed levels the counter is recomputed from the table: level 2 needs 3, so after one
		// kill it shows 2.
		if (ni < 16) {
			pogoda +=broj;
			pogodak1 = pogoci[ni - 1] - pogoda;
		}
			
		// On endless levels pogodak1 counts down from brojran, but OnGUI shows pogodaks instead.
		if (ni > 15) {
			pogoda +=broj;
			pogodak1 = brojran-pogoda;
			pogodaks +=broj;
		}
			
		}
	
	
	
	
	public virtual void Update () {
		
		// Int range 0 to 8, redrawn every frame, so spawns at different moments can land on
		// different points.
		ran = Random.Range(0,9);
		// pogoda > target - 1 means pogoda has reached the target; on level 1 that is 6 kills.
		// Only fixed levels are checked here.
		if (ni < 16 && pogoda > pogoci[ni - 1] -1 )
		StartCoroutine(uspeh());
		
	
		
		
	}
	
	public virtual IEnumerator nivoran()
			{
		int dd = 0;
		for (int i = 0; i < brojran;i++) {
			int nep1 = Random.Range(0,15);
			yield return new WaitForSeconds(vreran);
			if (dd == 0 || nep1 != 4)
			Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
			else
			Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
			if (nep1 == 4) dd = 1;
			texvr = nep1;
			int bb = ni;
			if (bb > 40) bb = 40;
			vreran = Random.Range(2f,24f - bb/2);
			}
			}
	
	
	public virtual IEnumerator nivoran1()
			{
		// dd marks that enemi[4] has already been spawned once; after that a roll of 4 spawns
		// enemi[5] instead.
		int dd = 0;
		for (int i = 0; i < 1000;i++) {
			int nep1 = Random.Range(0,15);
			// The wait comes first, so the first endless spawn arrives vreran seconds after Start
			// (2 s with the field default).
			yield return new WaitForSeconds(vreran);
			if (dd == 0 || nep1 != 4)
			Instantiate(enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
			else
			Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
			if (nep1 == 4) dd = 1;
			// Rolls 0 to 2 raise an alert; higher rolls set texvr to a value with no alert
			// texture.
			texvr = nep1;
			// The wait shrinks as the score grows. bb/2 is integer division: a score of 0 gives bb
			// 12 and a wait between 2 and 18 s; a score of 28 or more caps bb at 40, giving 2 to 4
			// s.
			int bb = 12 + pogodaks;
			if (bb > 40) bb = 40;
			vreran = Random.Range(2f,24f - bb/2);
		}
	}
	
	public virtual void OnGUI () {
		
		GUI.skin = skin;
		skin.label.fontSize = font;
		string po;
		// Fixed levels show kills left, endless levels the score.
		if (ni < 16) po = pogodak1.ToString("f0"); 
		else po = pogodaks.ToString("f0"); 
		GUI.Label (new Rect (3 * Screen.width/6, Screen.height/100, Screen.width / 6, Screen.height / 8),po);
		
		// Both pause buttons share one rectangle, so the same spot toggles pause on and off.
		if (pauza == 0)
		if (GUI.Button(new Rect(12 * Screen.width/13, Screen.height/53, Screen.width/14, Screen.width/16),"","pauseii"))
		{
		pauza = 1;
		// WaitForSeconds runs on scaled time, so this near-zero scale also stalls the spawn, blink
		// and result coroutines until play resumes.
		Time.timeScale = 0.000001f;
		audio.Stop();
		}
		
		
		if (pauza == 1) 
		if (GUI.Button(new Rect(12 * Screen.width/13, Screen.height/53, Screen.width/14, Screen.width/16),"","pause<"))
		{
		pauza = 0;
		Time.timeScale = 1;
		audio.Play();
		}
		
		
		
		if (pauza == 1)
		GUI.Label(new Rect(Screen.width/4,Screen.height/3,Screen.width/2, Screen.height/2), "PAUSE");
		
		
		// The text is drawn only while font is above 0, so kraj's font toggling makes it blink;
		// the "uspeh" key is rewritten on each GUI call while a is 1.
		if (a == 1 && font > 0)
		{
		GUI.Label(new Rect(Screen.width/4,Screen.height/3,Screen.width/2, Screen.height/2), "Mission Failed");
		PlayerPrefs.SetInt("uspeh",2);
		
		}

		
			if (a == 2)
			{
				GUI.Label(new Rect(Screen.width/4,Screen.height/3,Screen.width/2, Screen.height/2), "Mission Complete");
				PlayerPrefs.SetInt("uspeh",1);
			}
		
				if (tete == 1) 
				GUI.DrawTexture (new Rect(Screen.width/2,Screen.height/4,Screen.height/2,Screen.height/2),medal); 
			
					// Only texvr values 0 to 2 have an alert texture. titi sets texvr back to 4,
					// which draws nothing. The value 5 set by some waves also draws nothing. OnGUI
					// starts titi once per alert.
					if (texvr == 0 && tim == 0) {
		  GUI.DrawTexture (new Rect(Screen.width/4,1 * Screen.height/80,Screen.height/6,Screen.height/6),tex[0]); 
			if (!blinking) StartCoroutine(titi());
		}
	if (texvr == 1 && tim == 0) {
		  GUI.DrawTexture (new Rect(Screen.width/4,1 * Screen.height/80,Screen.height/6,Screen.height/6),tex[1]); 
			if (!blinking) StartCoroutine(titi());
		}
		
	if (texvr == 2 && tim == 0) {
		  GUI.DrawTexture (new Rect(Screen.width/4,1 * Screen.height/80,Screen.height/6,Screen.height/6),tex[2]); 
			if (!blinking) StartCoroutine(titi());
		}
		
		// The level 1 hint images stay until cc becomes 1. OnGUI runs several times per frame, so
		// many mumu coroutines start; the first to finish sets cc and hides the images.
		if (ni == 1 && cc == 0) {
			GUI.DrawTexture(new Rect(Screen.width/2,0,Screen.width/2,Screen.height),prst);
			GUI.DrawTexture(new Rect(0,Screen.height/10,Screen.width/2,Screen.height/1.2f),bang);
			StartCoroutine(mumu());
		}
	}
	
	public virtual IEnumerator mumu()
	{
		yield return new WaitForSeconds(4);
		cc = 1;
	}
	
	/// <summary>
	/// Shows the icon for three 0.3 s spells separated by 0.3 s gaps, about 1.6 s in all; texvr is
	/// cleared while the icon is hidden, so it does not reappear when tim returns to 0.
	/// </summary>
	public virtual IEnumerator titi()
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
		texvr = 4;
		yield return new WaitForSeconds(0.1f);
		tim = 0;
		blinking = false;
		
	}
	
	public virtual IEnumerator uspeh()
	{
		// Runs on every call, so the "lako" counter restarts and olaks is 0 on the next level.
		PlayerPrefs.SetInt("lako",0);
		a = 2;
		
		if (c == 0) {
		PlayerPrefs.SetInt("nivo",PlayerPrefs.GetInt("nivo")+1);
		c = 1;
		// ni now holds the next level, which the medal check below compares against.
		ni = PlayerPrefs.GetInt("nivo");
		PlayerPrefs.SetInt("pobeda",1);
		yield return new WaitForSeconds(0.5f);
			// A medal needs "medalja" to be 1 and ni to equal "nivo1" plus one: with "nivo1" at 4,
			// winning level 4 makes ni 5 and awards it.
			if (PlayerPrefs.GetInt("medalja") == 1 && PlayerPrefs.GetInt("nivo1") + 1 == ni)  {
				PlayerPrefs.SetInt("zlato", PlayerPrefs.GetInt("zlato") + 1);
				tete = 1;
				
			}
		// Leaves 2.5 s for the message and medal before loading "pocetak"; with c set, the copies
		// Update keeps starting skip this block.
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel("pocetak");
		}
		
	
		
	}
	
	
	
	/// <summary>
	/// Blinks "Mission Failed" by switching the label font between 0 and Screen.height / 8, then
	/// returns to the menu. On endless levels the score is saved as the last score under a key
	/// chosen by "oruzje"; pocetakeng16 keeps the best under that key with a 1 added.
	/// </summary>
	public virtual IEnumerator kraj()
	{
		a = 1;
		font = 0;
		
		// Font stays 0 for 0.2 s, then alternates every 0.1 s and ends at Screen.height / 8, so
		// the failure text flashes before the scene changes.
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
		font = Screen.height / 8;
		if (ni < 16) 
			Application.LoadLevel("pocetak");
			
		else {
		// LoadLevel takes effect at the end of the frame, so the score keys below are still
		// written before the scene changes. They hold the last score; pocetakeng16 keeps the best.
		Application.LoadLevel("pocetakeng16");
		// An "oruzje" value of 1 selects "hsengm"; any other value selects "hsenga".
		if (PlayerPrefs.GetInt("oruzje") == 1)
			PlayerPrefs.SetInt("hsengm",pogodaks);
			else
			PlayerPrefs.SetInt("hsenga",pogodaks);
		
		}
	}
	
	
	/// <summary>
	/// Each scripted level waits, instantiates a prefab at the current spawn point and sets texvr
	/// for the alert; the first wait is a flat 2 s and later ones add 2 * olaks. With olaks 0,
	/// level 1 spawns at 2 s and 11 s; with olaks 5, at 2 s and 21 s.
	/// </summary>
	public virtual IEnumerator nivo1()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(9 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	
	public virtual IEnumerator nivo2()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(9 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(12 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	
	public virtual IEnumerator nivo3()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(3 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	public virtual IEnumerator nivo4()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(6 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(14 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		
	}
	
	
	/// <summary>
	/// Here the first wait also grows with olaks: with olaks 2, spawns come at 6 s and 34 s.
	/// </summary>
	public virtual IEnumerator nivo5()
	{
		yield return new WaitForSeconds(2 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(24 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	
	}
	
	
	public virtual IEnumerator nivo6()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(9 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(12 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	public virtual IEnumerator nivo7()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		// The alert icon is chosen per spawn, not from the prefab index: here enemi[0] raises icon
		// 2.
		texvr = 2;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(9 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(3 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(4 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		
	}
	
	public virtual IEnumerator nivo8()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	public virtual IEnumerator nivo9()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	/// <summary>
	/// Nine spawns of the same prefab; with olaks 0 they come at 2, 9, 14, 24, 27, 37, 40, 49 and
	/// 54 s.
	/// </summary>
	public virtual IEnumerator nivo10()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(3 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(3 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(9 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	public virtual IEnumerator nivo11()
	{
		yield return new WaitForSeconds(2);
		// Uses the prefab's own position and rotation instead of a spawn point, so this enemy
		// appears at the same place each time.
		Instantiate(enemi[4], enemi[4].position, enemi[4].rotation);
		texvr = 1;
		yield return new WaitForSeconds(8 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(6 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(11 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
		
	}
	
	public virtual IEnumerator nivo12()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(6 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(8 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(6 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
		
	}
	
	public virtual IEnumerator nivo13()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(11 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(8 + 2*olaks);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(11 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;

		
	}
	
	
	public virtual IEnumerator nivo14()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(9 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(8 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(11 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7 + 2*olaks);
		Instantiate(enemi[5], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 5;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(11 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(6 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
	}
	
	public virtual IEnumerator nivo15()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15 + 2*olaks);
		// As in nivo11, enemi[4] spawns at its own stored position rather than at pozicije[ran].
		Instantiate(enemi[4], enemi[4].position, enemi[4].rotation);
		texvr = 1;
		yield return new WaitForSeconds(10 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(11 + 2*olaks);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(8 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(8 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(6 + 2*olaks);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
		
	}
	
	
	
	
	
}
