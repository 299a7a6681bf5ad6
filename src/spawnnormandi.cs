/*
 * Runs one level of a spawn-and-shoot game. Start reads the saved level and a retry easing value
 * from PlayerPrefs, sets the skybox and cloud emission, then starts either a scripted spawn
 * coroutine for levels 1 to 15 or an open-ended random spawner for higher levels. Each spawn
 * places a prefab at the point Update picked, which differs from the last one used, and sets texvr
 * so that OnGUI flashes a warning icon through titi. Hits come in through the public pogodak
 * method. Once the level's target is reached, Update starts uspeh, which advances the saved level
 * and loads the menu scene; kraj is the failure path that flashes a message and stores the
 * random-mode score.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class spawnnormandi : MonoBehaviour
{
	public int broj = 2;
	/// <summary>
	/// Enemy prefabs picked by index in the level scripts. The random spawners use indices 0 to 14.
	/// </summary>
	public Transform[] enemi;
	/// <summary>
	/// Spawn points. Update only sets ran from 0 to 8, so only the first nine entries are used.
	/// </summary>
	public Transform[] pozicije;
	/// <summary>
	/// Warning icons. OnGUI draws an icon only for texvr 0, 1 or 2, so any other value shows
	/// nothing.
	/// </summary>
	public Texture[] tex;
	public GUISkin skin;
	/// <summary>
	/// Index into pozicije for the next spawn. Update redraws it every frame, but only moves it to
	/// a value different from ran1.
	/// </summary>
	public int ran;
	/// <summary>
	/// Hits counted in this run. pogodak subtracts it from the target, and Update compares it
	/// against the target.
	/// </summary>
	public int pogoda;
	/// <summary>
	/// Current level, copied from the nivo4 key. Values 1 to 15 are scripted levels; anything above
	/// 15 is random mode.
	/// </summary>
	public int ni;
	/// <summary>
	/// Result state read by OnGUI: 0 while playing, 1 after kraj (failed), 2 after uspeh
	/// (complete).
	/// </summary>
	public int a;
	/// <summary>
	/// Guard that lets uspeh's level advance run once, even though Update can start uspeh on many
	/// frames.
	/// </summary>
	public int c;
	/// <summary>
	/// Label font size. It is also the on/off switch for the failure text: kraj toggles it between
	/// 0 and Screen.height/8. OnGUI writes it into the skin's label style, so the counter label
	/// flashes along with the text.
	/// </summary>
	public int font = 20;
	/// <summary>
	/// Which warning icon to flash. titi resets it to 4, the idle value, when a blink ends.
	/// </summary>
	public int texvr= 4;
	/// <summary>
	/// Blink phase set by titi. Icons are drawn only while it is 0.
	/// </summary>
	public int tim;
	// True while titi runs, so each warning starts one blink.
	private bool blinking;
	public int am=4;
	public Texture texpau;
	public Texture texpla;
	/// <summary>
	/// 0 while running, 1 while paused. It decides which of the two pause button styles OnGUI
	/// draws.
	/// </summary>
	public int pauza;
	
	/// <summary>
	/// Skyboxes chosen per level in Start. Random mode picks one of indices 0 to 3.
	/// </summary>
	public Material[] oblacno;
	/// <summary>
	/// Material whose _Emission colour Start sets per level. Levels without a case get a 0.3 grey.
	/// </summary>
	public Material obl;
	public Texture medal;
	/// <summary>
	/// Spawn point used last. Update only moves ran to a value other than this one, so consecutive
	/// spawns land on different points whenever a script records it.
	/// </summary>
	private int ran1;
	private int ran2;
	/// <summary>
	/// Hit target for each scripted level, read at index ni-1.
	/// </summary>
	private int[] pogoci;
	/// <summary>
	/// Number shown on screen: hits still needed in scripted levels, or the remaining random-mode
	/// target.
	/// </summary>
	private int pogodak1;
	/// <summary>
	/// Set to 1 by uspeh when gold is awarded, which makes OnGUI draw the medal.
	/// </summary>
	private int tete;
	/// <summary>
	/// Wait before the next random-mode spawn. It starts at 2 seconds and is redrawn after each
	/// spawn.
	/// </summary>
	public float vreran= 2.0f;
	/// <summary>
	/// Random-mode hit target, set in Start from the level number.
	/// </summary>
	private int brojran=1;
	/// <summary>
	/// Retry easing. Every scripted wait written as n+2*olaks grows by 2 seconds per retry.
	/// Example: with olaks 3, a 5+2*olaks wait lasts 11 seconds.
	/// </summary>
	public int olaks;
	/// <summary>
	/// Running random-mode score. It is drawn on screen and also shortens nivoran1's spawn gaps.
	/// </summary>
	public int pogodaks;
	
	public void  Start (){
		pogoci = new int[]{9,10,14,9,9,12,10,9,13,9,6,8,7,10,12};
		// olaks takes lako before the increment. The first attempt after a win therefore runs with
		// 0, and each later Start before uspeh clears lako adds 1, stopping at 5.
		olaks = PlayerPrefs.GetInt ("lako");
		if(PlayerPrefs.GetInt ("lako")<5)PlayerPrefs.SetInt ("lako", PlayerPrefs.GetInt ("lako")+1);
		// A missing or zero nivo4 key is treated as level 1, so pogoci[ni-1] never reads index -1
		// on a first run.
		if(PlayerPrefs.GetInt ("nivo4")==0)PlayerPrefs.SetInt ("nivo4",1);

		// Any level without a case below, random levels included, keeps the scene's skybox and
		// gets the 0.3 grey emission. Random mode then replaces the skybox further down.
		ni = PlayerPrefs.GetInt("nivo4");
		if(ni==2){RenderSettings.skybox=oblacno[0];
			obl.SetColor("_Emission",new Vector4 (0.2f, 0.16f,0.16f,1));
			}
			else if(ni==3){RenderSettings.skybox=oblacno[1];
				obl.SetColor("_Emission",new Vector4 (0.15f, 0.07f,0.07f,1));
				}
				else if(ni==6){RenderSettings.skybox=oblacno[1];
					obl.SetColor("_Emission",new Vector4 (0.12f, 0.1f,0.1f,1));
				}
				else if(ni==9){RenderSettings.skybox=oblacno[2];
					obl.SetColor("_Emission",new Vector4 (0.5f, 0.5f,0.5f,1));
					}
					else if(ni==10){RenderSettings.skybox=oblacno[1];
						obl.SetColor("_Emission",new Vector4 (0.12f, 0.1f,0.1f,1));
						}
						else if(ni==12){RenderSettings.skybox=oblacno[0];
							obl.SetColor("_Emission",new Vector4 (0.12f, 0.1f,0.1f,1));
					}
				else if(ni==14){RenderSettings.skybox=oblacno[2];
					obl.SetColor("_Emission",new Vector4 (0.5f,0.5f,0.5f,1));
					}else obl.SetColor("_Emission",new Vector4 (0.3f,0.3f,0.3f,1));
		
	
		// The initial on-screen count is the full target. Example: ni 3 gives pogoci[2], which is
		// 14.
		if(ni<16)pogodak1 = pogoci[ni-1];
		
		// Exactly one scripted coroutine starts, chosen by the saved level. None of these run for
		// levels above 15.
		if(PlayerPrefs.GetInt("nivo4")==1)StartCoroutine(nivo1());
		if(PlayerPrefs.GetInt("nivo4")==2)StartCoroutine(nivo2());
		if(PlayerPrefs.GetInt("nivo4")==3)StartCoroutine(nivo3());
		if(PlayerPrefs.GetInt("nivo4")==4)StartCoroutine(nivo4());
		if(PlayerPrefs.GetInt("nivo4")==5)StartCoroutine(nivo5());
		if(PlayerPrefs.GetInt("nivo4")==6)StartCoroutine(nivo6());
		if(PlayerPrefs.GetInt("nivo4")==7)StartCoroutine(nivo7());
		if(PlayerPrefs.GetInt("nivo4")==8)StartCoroutine(nivo8());
		if(PlayerPrefs.GetInt("nivo4")==9)StartCoroutine(nivo9());
		if(PlayerPrefs.GetInt("nivo4")==10)StartCoroutine(nivo10());
		if(PlayerPrefs.GetInt("nivo4")==11)StartCoroutine(nivo11());
		if(PlayerPrefs.GetInt("nivo4")==12)StartCoroutine(nivo12());
		if(PlayerPrefs.GetInt("nivo4")==13)StartCoroutine(nivo13());
		if(PlayerPrefs.GetInt("nivo4")==14)StartCoroutine(nivo14());
		if(PlayerPrefs.GetInt("nivo4")==15)StartCoroutine(nivo15());
		
		
			
		
		// Random mode. The int overload of Random.Range excludes its upper bound, so brojran is
		// ni-6 to ni-4. Example: ni 16 gives 10, 11 or 12 hits to reach.
		if(PlayerPrefs.GetInt("nivo4")>15)
		{
			StartCoroutine(nivoran1());
			brojran = Random.Range(ni-6,ni-3);
			
			pogodak1=brojran;
			// Random.Range(0,4) yields 0 to 3, so one of the first four skyboxes replaces the one
			// set above.
			int bbb=Random.Range (0,4);
			RenderSettings.skybox=oblacno[bbb];
		}
	}
	
	/// <summary>
	/// Adds broj hits; the parameter hides the field of the same name. pogodak1 is then recomputed
	/// as target minus hits. Example for level 3: a target of 14 with hits of 5 and then 3 leaves
	/// pogodak1 at 6.
	/// </summary>
	public void  pogodak ( int broj  ){
		if(ni<16){
			pogoda = pogoda + broj;
			pogodak1 = pogoci[ni-1]-pogoda;}
		// Random mode also keeps pogodaks as its running score. OnGUI shows that score, and kraj
		// saves it as the last score.
		if(ni>15){
			pogoda = pogoda + broj;
			pogodak1 = brojran-pogoda;
			pogodaks = pogodaks+broj;}
			
		
	}
	
	/// <summary>
	/// Random spawner for levels above 15, capped at 1000 spawns. Each pass draws a prefab index
	/// from 0 to 14, waits vreran seconds, spawns at ran and copies the index into texvr, so only
	/// draws 0 to 2 flash an icon.
	/// </summary>
	public IEnumerator  nivoran1 (){
		int dd=0;
		for(int i=0;i<1000;i++)
		{int nep1 = Random.Range (0,15);
			yield return new WaitForSeconds (vreran);
			// Prefab 4 spawns at most once. After that, a draw of 4 spawns prefab 5 instead, with
			// dd recording that the first one happened.
			if(dd==0 || nep1!=4){Instantiate (enemi[nep1],pozicije[ran].position,pozicije[ran].rotation);}else{Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);}
			if(nep1==4)dd=1;
		texvr = nep1;
		// The gap shrinks as the score grows: bbb is capped at 40 and halved with integer
		// division. Example: score 0 gives bbb 12, so the next wait is 2 to 18 seconds. A score of
		// 28 or more gives bbb 40, so the wait is 2 to 4 seconds.
		int bbb=12+pogodaks;
		if(bbb>40)bbb=40;
		vreran = Random.Range(2.0f,24-(bbb/2));
					}
	}
	
	/// <summary>
	/// Spawns exactly brojran random prefabs. The gap here follows the level number rather than the
	/// score, and ran1 is recorded so the next point differs. Example: ni 20 gives waits of 2 to 14
	/// seconds.
	/// </summary>
	public IEnumerator  nivoran (){
		for(int i=0;i<brojran;i++)
		{int nep1 = Random.Range (0,15);
		
			yield return new WaitForSeconds (vreran);
			Instantiate (enemi[nep1],pozicije[ran].position,pozicije[ran].rotation);
			ran1 = ran;
		texvr = nep1;
		int bbb=ni;
		if(bbb>40)bbb=40;
		vreran = Random.Range(2.0f,24-(bbb/2));
					}
	}
	public void  Update (){
		
		// Range(0,9) yields 0 to 8. A draw equal to ran1 leaves ran as it is, so ran moves off the
		// last used point on the first frame whose draw differs.
		ran2 = Random.Range(0,9);
		if(ran2!=ran1)ran = ran2;
		// pogoda > target-1 means the target is reached. A new uspeh starts on every frame this
		// holds, but c keeps all but the first from advancing the level. Once uspeh raises ni, the
		// check uses the next level's target, and above 15 it stops altogether.
		if(ni<16 && pogoda>pogoci[ni-1]-1)StartCoroutine(uspeh());
		
	}
	public void  OnGUI (){
		GUI.skin = skin;
		// The label size follows font, which kraj flashes, so the counter disappears and reappears
		// with the failure text.
		skin.label.fontSize = font;
		string text;
		// Scripted levels show hits still needed; random mode shows the running score.
		if(ni<16)
		text = pogodak1.ToString("f0");
		else text = pogodaks.ToString("f0");
		GUI.Label(new Rect(3*Screen.width/6,Screen.height/100,Screen.width/6,Screen.height/8),text);
			// Pause uses a tiny time scale instead of zero. WaitForSeconds runs on scaled time, so
			// spawn, blink and result coroutines almost stop as well.
			if(pauza==0 && GUI.Button(new Rect(12*Screen.width/13,Screen.height/53,Screen.width/14,Screen.width/16),"","pauseii"))
	   	{pauza = 1;
		Time.timeScale=0.000001f;
		audio.Stop ();}
		// A second button in the same spot, drawn with the other style, restores normal speed and
		// audio.
		if(pauza==1 && GUI.Button(new Rect(12*Screen.width/13,Screen.height/53,Screen.width/14,Screen.width/16),"","pause<"))
	   	{pauza = 0;
		Time.timeScale=1.0f;
		audio.Play ();}
		if(pauza==1)
			GUI.Label (new Rect(Screen.width/4,Screen.height/3,Screen.width/2,Screen.height/2),"PAUSE");
		// Drawn only on frames where kraj has left font above 0, which makes the text flash.
		// uspeh=2 is rewritten on each such GUI call.
		if(a==1 && font>0){
			 GUI.Label(new Rect(Screen.width/4,Screen.height/3,Screen.width/2,Screen.height/2),"Mission Failed");
			PlayerPrefs.SetInt("uspeh",2);
			
		}
		// uspeh=1 is written on every GUI call while a is 2.
		if(a==2){
			
			GUI.Label(new Rect(Screen.width/4,Screen.height/3,Screen.width/2,Screen.height/2),"Mission Complete");
			PlayerPrefs.SetInt("uspeh",1);
			
		}
		if(tete==1)
			GUI.DrawTexture (new Rect(Screen.width/2,Screen.height/4,Screen.height/2,Screen.height/2),medal);
		// An icon appears for texvr 0, 1 or 2 while tim is 0. The blinking flag stops a second
		// titi from starting mid-blink.
		if(texvr==0 && tim==0)
		{
			GUI.DrawTexture (new Rect(Screen.width/4,1*Screen.height/80,Screen.height/6,Screen.height/6),tex[0]);
		if (!blinking) StartCoroutine(titi());
		}
		if(texvr==1 && tim==0)
		{
			GUI.DrawTexture (new Rect(Screen.width/4,1*Screen.height/80,Screen.height/6,Screen.height/6),tex[1]);
			if (!blinking) StartCoroutine(titi());
		}
		if(texvr==2 && tim==0)
		{
			GUI.DrawTexture (new Rect(Screen.width/4,1*Screen.height/80,Screen.height/6,Screen.height/6),tex[2]);
			if (!blinking) StartCoroutine(titi());
		}
	}
	
	/// <summary>
	/// Blinks the warning icon. tim flips every 0.3 seconds, so the icon is visible three times.
	/// Then texvr goes to 4 to end the warning, and 0.1 seconds later tim returns to 0. A texvr set
	/// by a spawn during the blink is overwritten by that reset.
	/// </summary>
	public IEnumerator  titi (){
		blinking = true;
		yield return new WaitForSeconds (0.3f);
		tim =1;
		yield return new WaitForSeconds (0.3f);
		tim =0;
		yield return new WaitForSeconds (0.3f);
		tim =1;
		yield return new WaitForSeconds (0.3f);
		tim =0;
		yield return new WaitForSeconds (0.3f);
		tim =1;
		texvr =4;
		yield return new WaitForSeconds (0.1f);
		tim =0;
		blinking = false;
	}
		
	/// <summary>
	/// Level-complete path. It clears lako so the next level starts without easing, and sets a to
	/// 2. The once-only part raises nivo4, sets pobeda, checks for gold after 0.5 seconds, and
	/// loads pocetak3 after 2.5 more seconds.
	/// </summary>
	public IEnumerator  uspeh (){
		PlayerPrefs.SetInt("lako",0);
			a = 2;	
		if(c==0){
			PlayerPrefs.SetInt("nivo4",PlayerPrefs.GetInt("nivo4")+1);
			c = 1;
			ni = PlayerPrefs.GetInt("nivo4");
			PlayerPrefs.SetInt("pobeda",1);
			yield return new WaitForSeconds (0.5f);

			// ni has already been raised, so gold needs medalja 1 and nivo41 equal to the level
			// just finished. Example: finishing level 5 makes ni 6, so nivo41 must be 5.
			if(PlayerPrefs.GetInt("medalja")==1 && PlayerPrefs.GetInt("nivo41")+1==ni){PlayerPrefs.SetInt("zlato",PlayerPrefs.GetInt("zlato")+1);
				tete =1;}
				
				yield return new WaitForSeconds (2.5f);
				// Both branches load the same scene.
				if(ni<16)Application.LoadLevel("pocetak3");
				if(ni>15)Application.LoadLevel("pocetak3");
			
			}
	}
	
	/// <summary>
	/// Failure path. It sets a to 1, then toggles font every 0.1 seconds so the failure text
	/// appears three times, ending visible. It then loads pocetak3 for scripted levels or
	/// pocetaknorm16 for random mode.
	/// </summary>
	public IEnumerator  kraj (){
		a = 1;
		font = 0;
			yield return new WaitForSeconds (0.1f);
		font = 0;
		yield return new WaitForSeconds (0.1f);
		font = Screen.height/8;
		yield return new WaitForSeconds (0.1f);
		font = 0;
		yield return new WaitForSeconds (0.1f);
		font = Screen.height/8;
		yield return new WaitForSeconds (0.1f);
		font = 0;
		yield return new WaitForSeconds (0.1f);
		font = Screen.height/8;
		
		if(ni<16)Application.LoadLevel("pocetak3");else
		{
			// LoadLevel finishes at the end of the frame, so the last-score writes below still
			// run. Each weapon value from 1 to 3 keeps its own score key; pocetaknorm16 keeps the
			// best under that key with a 1 added.
			Application.LoadLevel("pocetaknorm16");
			// An oruzje value outside 1 to 3 saves no score.
			if(PlayerPrefs.GetInt("oruzje")==1)PlayerPrefs.SetInt("hsnorm",pogodaks);
			if(PlayerPrefs.GetInt("oruzje")==2)PlayerPrefs.SetInt("hsnora",pogodaks);
			if(PlayerPrefs.GetInt("oruzje")==3)PlayerPrefs.SetInt("hsnort",pogodaks);
			}
	}
	
	/// <summary>
	/// Scripted level 1, a fixed list of spawns. Each step waits, spawns a prefab at ran, copies
	/// ran into ran1 so Update moves to a fresh point, and sets texvr to the prefab index. Waits
	/// written as n+2*olaks grow with retries; plain numbers stay fixed. The later level scripts
	/// follow the same pattern.
	/// </summary>
	public IEnumerator  nivo1 (){
		ran1 = ran;
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		// Example: with olaks 2, this wait is 2+4 = 6 seconds.
		yield return new WaitForSeconds (2+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		
	}
	/// <summary>
	/// Level 2 also spawns prefabs 3 and 6. Their texvr values draw no icon, so only the prefab 0
	/// spawns flash a warning.
	/// </summary>
	public IEnumerator  nivo2 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (12+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (3+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (3+2*olaks);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	/// <summary>
	/// Level 3 uses only prefabs 0, 1 and 2, so every spawn flashes an icon. Its final 9-second
	/// wait ignores olaks.
	/// </summary>
	public IEnumerator  nivo3 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (3+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (9);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}
	/// <summary>
	/// Level 4's three 15-second waits, each before a prefab 6 spawn, stay fixed whatever olaks is.
	/// </summary>
	public IEnumerator  nivo4 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (15);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (15);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (2+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (15);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
	}
	
	/// <summary>
	/// Level 5 uses only prefabs 0 and 1. After the opening wait, three of its gaps are fixed (5, 9
	/// and 5 seconds).
	/// </summary>
	public IEnumerator  nivo5 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (5);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (9);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	
	/// <summary>
	/// Level 6 spawns twelve prefabs. Its 10-, 5- and 8-second waits stay fixed.
	/// </summary>
	public IEnumerator  nivo6 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (3+2*olaks);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds (5);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (8);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
	}
	/// <summary>
	/// Level 7 is mostly prefab 0 with one prefab 2. Its 15- and 8-second waits stay fixed.
	/// </summary>
	public IEnumerator  nivo7 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 2;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (15);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (3+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (12+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (8);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
	}
	/// <summary>
	/// Level 8 alternates prefabs 0 and 1. Its 9-, 10- and 7-second waits stay fixed.
	/// </summary>
	public IEnumerator  nivo8 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (9);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (7);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
	}
	/// <summary>
	/// Level 9 has the longest list of the scripted levels: thirteen spawns of prefabs 0, 1 and 3.
	/// </summary>
	public IEnumerator  nivo9 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (8);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (8);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 3;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (8);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (5);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
	}
	/// <summary>
	/// Level 10 uses only prefabs 0 and 6. Its 7-, 10- and 9-second waits stay fixed.
	/// </summary>
	public IEnumerator  nivo10 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (12+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (3+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (9);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
	}
	


	/// <summary>
	/// Level 11 has the shortest list, six spawns.
	/// </summary>
	public IEnumerator  nivo11 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (7);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 1;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 6;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		ran1 = ran;
		texvr = 0;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 1;
	}
	
	/// <summary>
	/// Level 12 spawns prefabs 4, 5 and 6 and sets texvr to 4 or 6. Neither value has an icon, so
	/// no warning flashes here.
	/// </summary>
	public IEnumerator  nivo12 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (12);
		Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (15);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
	}
	/// <summary>
	/// Level 13 spawns prefabs 0 and 6. Its 10-, 16- and 5-second waits stay fixed.
	/// </summary>
	public IEnumerator  nivo13 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (5+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (6+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (16);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (5);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
	}
	
	/// <summary>
	/// Level 14 spawns prefab 5 with texvr set to 4, so those spawns show no icon.
	/// </summary>
	public IEnumerator  nivo14 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (8+2*olaks);
		Instantiate (enemi[5],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (13);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (7);
		Instantiate (enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 3;
		ran1 = ran;
	}
	/// <summary>
	/// Last scripted level. After uspeh raises nivo4 past 15, the next Start runs random mode.
	/// </summary>
	public IEnumerator  nivo15 (){
		yield return new WaitForSeconds (2);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (10+2*olaks);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (4+2*olaks);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (8);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (13+2*olaks);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (10);
		Instantiate (enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 0;
		ran1 = ran;
		yield return new WaitForSeconds (7+2*olaks);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (7);
		Instantiate (enemi[6],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 6;
		ran1 = ran;
		yield return new WaitForSeconds (9+2*olaks);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
		yield return new WaitForSeconds (5);
		Instantiate (enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr = 4;
		ran1 = ran;
	}
	
}
