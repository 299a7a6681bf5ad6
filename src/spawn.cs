/*
 * Runs one level: Start reads the saved level number, defaulting it to 1, and starts the matching
 * spawn coroutine, which drops enemies at random spawn points on a fixed timetable and raises a
 * warning icon for each. Hits arrive through pogodak and count down the target taken from pogoci;
 * once it is reached, Update starts uspeh, which advances the saved level and returns to the
 * pocetak scene. OnGUI draws the remaining count, a pause toggle, the result banner and the
 * blinking warning, with titi timing the blink through tim, texvr and blinking.
 */
using UnityEngine;
using System.Collections;

public class spawn : MonoBehaviour {
	public int broj=2;
	public Transform[] enemi;
	public Transform[] pozicije;
	public Texture[] tex;
	public GUISkin skin;
	/// <summary>
	/// Spawn point index, rerolled every frame in Update; Random.Range with int bounds excludes the
	/// upper bound, so it lies in 0..8 and pozicije needs at least nine entries.
	/// </summary>
	public int ran;
	public int pogoda;
	public int ni;
    /// <summary>
    /// Result state read by OnGUI: 1 shows Mission Failed, 2 shows Mission Complete, any other
    /// value shows neither.
    /// </summary>
    public int a;
    /// <summary>
    /// Set to 1 by uspeh after it increments the saved level, so the level advances once even
    /// though Update keeps starting uspeh.
    /// </summary>
    public int c;
	public int font=20;
	/// <summary>
	/// Which warning icon OnGUI draws: 0, 1 or 2 index tex, while 4, the initial value, shows
	/// nothing.
	/// </summary>
	public int texvr=4;
	public int tim;
	// True while titi runs, so each warning starts one blink.
	private bool blinking;
	public int am=4;
    public Texture texpau; 
    public Texture texpla;
    public int pauza;
    
    /// <summary>
    /// Hits needed per level, indexed by level minus one; level 1 needs 9, level 4 needs 5.
    /// </summary>
    private int[] pogoci;
    /// <summary>
    /// Hits still needed, shown by OnGUI; it starts at the level's full target.
    /// </summary>
    private int pogodak1;

	void Start () {
        pogoci = new int [] { 9,7,8,5,7,3,11,5,6};
        
        // A missing or zero saved level is treated as level 1, which also keeps ni-1 from indexing
        // pogoci at -1.
        if (PlayerPrefs.GetInt("nivo") == 0) PlayerPrefs.SetInt("nivo", 1);
		ni=PlayerPrefs.GetInt("nivo");
        pogodak1 = pogoci[ni-1];

		// Only levels 1 through 8 have a timetable; any other saved level starts no spawning.
		if (PlayerPrefs.GetInt("nivo") == 1) StartCoroutine(nivo1());
		if (PlayerPrefs.GetInt("nivo") == 2) StartCoroutine(nivo2());
		if (PlayerPrefs.GetInt("nivo") == 3) StartCoroutine(nivo3());
        if (PlayerPrefs.GetInt("nivo") == 4) StartCoroutine(nivo4());
		if (PlayerPrefs.GetInt("nivo") == 5) StartCoroutine(nivo5());
		if (PlayerPrefs.GetInt("nivo") == 6) StartCoroutine(nivo6());
		if (PlayerPrefs.GetInt("nivo") == 7) StartCoroutine(nivo7());
		if (PlayerPrefs.GetInt("nivo") == 8) StartCoroutine(nivo8());
	}
	/// <summary>
	/// Adds broj hits and recomputes the remaining count; on level 1 (target 9) with 4 hits so far,
	/// pogodak(2) gives pogoda 6 and pogodak1 3. The parameter shadows the broj field.
	/// </summary>
	void pogodak(int broj)
	{
		pogoda+=broj;
        pogodak1 = pogoci[ni-1] - pogoda;
		
	}
	void Update () {
		ran = Random.Range(0, 9);
		// pogoda > target-1 means pogoda >= target. The check stays true after success, so a new
		// uspeh is started every frame until the scene loads; c keeps the level from advancing
		// more than once.
		if(pogoda>pogoci[ni-1]-1) StartCoroutine(uspeh());
	}
	
	void OnGUI () { 
        GUI.skin=skin;
        skin.label.fontSize=font;
        // f0 formats the integer with no decimal places.
        string txt = pogodak1.ToString("f0");
        GUI.Label(new Rect (3*Screen.width/6, 40, Screen.width/6, Screen.height/8), txt);
        if (pauza == 0 && GUI.Button(new Rect(15 * Screen.width / 16, Screen.height / 33, Screen.width / 18, Screen.width / 18), "||"))
        {
            // Time scale becomes near zero rather than zero; WaitForSeconds counts scaled time, so
            // the spawn timetable, titi, uspeh and kraj all but stop until resume.
            pauza = 1; Time.timeScale = 0.000001f;
        }
        if (pauza == 1 && GUI.Button(new Rect(15 * Screen.width / 16, Screen.height / 33, Screen.width / 18, Screen.width / 18), ">"))
        {
            pauza = 0; Time.timeScale = 1;
        }

		// Requiring font > 0 lets kraj blink the banner by zeroing the font size. While a banner
		// is shown, the saved uspeh value is rewritten on every OnGUI call.
		if (a==1 && font>0) {
		GUI.Label (new Rect (Screen.width/3,Screen.height/4, Screen.width/2, Screen.height/2), "Mission Failed");
		PlayerPrefs.SetInt("uspeh", 2);
		}
		if(a==2){
		GUI.Label (new Rect (Screen.width/3,Screen.height/4, Screen.width/2, Screen.height/2), "Mission Complete");
		PlayerPrefs.SetInt("uspeh", 1);
		}
        // The warning icon is drawn only while tim is 0, so titi switching tim makes it blink;
        // titi is started once per warning.
        if (texvr==0 && tim==0)
		{
			GUI.DrawTexture(new Rect(Screen.width/4,1*Screen.height/80,Screen.height/6,Screen.height/6),tex[0]);
        	if (!blinking) StartCoroutine(titi());
		}
        if (texvr==1 && tim==0)
        {
        	GUI.DrawTexture(new Rect(Screen.width/4,1*Screen.height/80,Screen.height/6,Screen.height/6),tex[1]);
        	if (!blinking) StartCoroutine(titi());
        }
        if (texvr==2 && tim==0)
        {
        	GUI.DrawTexture(new Rect(Screen.width/4,1*Screen.height/80,Screen.height/6,Screen.height/6),tex[2]);
        	if (!blinking) StartCoroutine(titi());
        }
	}
    IEnumerator titi()
    {
    	// Timeline: icon visible 0.3 s, hidden 0.3 s, visible 0.3 s, hidden 0.3 s, visible 0.3 s,
    	// then texvr 4 clears it and 0.1 s later tim returns to 0, about 1.6 s in all.
    	blinking = true;
    	yield return new WaitForSeconds(0.3f);
    	tim=1;
    	yield return new WaitForSeconds(0.3f);
    	tim=0;
    	yield return new WaitForSeconds(0.3f);
    	tim=1;
    	yield return new WaitForSeconds(0.3f);
    	tim=0;
    	yield return new WaitForSeconds(0.3f);
    	tim=1;
    	// Clearing texvr ends the warning, including one set by a spawn while this blink was
    	// running.
    	texvr=4;
    	yield return new WaitForSeconds(0.1f);
    	tim=0;
    	blinking = false;
    }
    /// <summary>
    /// Shows Mission Complete, saves the next level number once, waits three seconds and loads
    /// pocetak.
    /// </summary>
    IEnumerator uspeh()
     {
         a = 2;
		 if(c==0)
		 {PlayerPrefs.SetInt("nivo",PlayerPrefs.GetInt("nivo")+1);
		c=1;}
		 yield return new WaitForSeconds(3);
         Application.LoadLevel("pocetak");
     }

    /// <summary>
    /// Shows Mission Failed and flashes it by switching font between 0 and one eighth of screen
    /// height every 0.1 s, then loads pocetak.
    /// </summary>
    IEnumerator kraj()
    {
        a = 1;
        font=0; yield return new WaitForSeconds(0.1f);
        font=0; yield return new WaitForSeconds(0.1f);
        font=Screen.height/8; yield return new WaitForSeconds(0.1f);
        font=0; yield return new WaitForSeconds(0.1f);
        font=Screen.height/8; yield return new WaitForSeconds(0.1f);
        font=0; yield return new WaitForSeconds(0.1f);
        font=Screen.height/8;
        Application.LoadLevel("pocetak");
    }
	/// <summary>
	/// Each level coroutine waits, instantiates an enemi prefab at pozicije[ran] and sets texvr to
	/// raise its warning; ran is read twice in one frame, so position and rotation come from the
	/// same point. Level 1 spawns three enemi[0] at 2, 7 and 15 s.
	/// </summary>
	IEnumerator nivo1()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[0],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
        yield return new WaitForSeconds(8);
		Instantiate(enemi[0],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
	}
	/// <summary>
	/// Seven enemi[2] with warning 0, at 2, 7, 12, 22, 27, 32 and 41 s.
	/// </summary>
	IEnumerator nivo2()
	{
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
    }
	/// <summary>
	/// Alternates enemi[1] with warning 1 and enemi[2] with warning 0, eight spawns at 2, 7, 14,
	/// 24, 29, 36, 40 and 45 s.
	/// </summary>
	IEnumerator nivo3()
	{
        yield return new WaitForSeconds(2);
		Instantiate(enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		texvr=1;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
        yield return new WaitForSeconds(7);
		Instantiate(enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		texvr=1;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
        yield return new WaitForSeconds(7);
		Instantiate(enemi[1],pozicije[ran].position,pozicije[ran].rotation);
		texvr=1;
        yield return new WaitForSeconds(4);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
	    yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
    }
	/// <summary>
	/// Five enemi[3] with warning 2, at 2, 7, 12, 22 and 27 s.
	/// </summary>
	IEnumerator nivo4()
	{
        yield return new WaitForSeconds(2);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 2;
    }
	/// <summary>
	/// Alternates enemi[2] and enemi[4], both with warning 0, seven spawns at 2, 7, 12, 22, 27, 32
	/// and 37 s.
	/// </summary>
	IEnumerator nivo5()
	{
        yield return new WaitForSeconds(2);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
	   	texvr=0;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[4],pozicije[ran].position,pozicije[ran].rotation);
	   	texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
    }
	/// <summary>
	/// Three enemi[2] with warning 0, at 2, 17 and 27 s.
	/// </summary>
	IEnumerator nivo6()
	{
        yield return new WaitForSeconds(2);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(15);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
    }
	/// <summary>
	/// Mostly enemi[3] with warning 2, with enemi[2] and warning 0 at 60 and 98 s; eleven spawns,
	/// and the last, at 103 s, sets no warning.
	/// </summary>
	IEnumerator nivo7()
	{
        yield return new WaitForSeconds(2);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(15);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(8);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(10);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(15);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
		texvr=2;
        yield return new WaitForSeconds(8);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(5);
		Instantiate(enemi[3],pozicije[ran].position,pozicije[ran].rotation);
	}
	/// <summary>
	/// enemi[4] at 2, 17 and 32 s and enemi[2] at 22 and 47 s, all with warning 0.
	/// </summary>
	IEnumerator nivo8()
	{
        yield return new WaitForSeconds(2);
		Instantiate(enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
        yield return new WaitForSeconds(15);
		Instantiate(enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;        
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[4],pozicije[ran].position,pozicije[ran].rotation);
		texvr=0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[2],pozicije[ran].position,pozicije[ran].rotation);
        texvr = 0;
	}
}
