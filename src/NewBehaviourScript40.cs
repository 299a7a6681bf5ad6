using UnityEngine;
using System.Collections;

/// <summary>
/// Region map screen: pulses the marker for the current region, colours unlocked and locked
/// markers, and draws the lock icons and region buttons.
/// </summary>
[System.Serializable]
public class NewBehaviourScript40 : UnityEngine.MonoBehaviour {	public Transform[] tacke;
	public int a;
	
	public string prica;
	public GUISkin skin;
	public string gg;
	public int b;
	public float o;
	public int ac;
	public int uspeh;
	public int us;
	public int duz;
	public Texture2D tex;
	public int ni;
	public int oho;
	public int cc;
	public int tack;
	public int regija;
	public int loc;
	
	public Texture[] plus;
	public Texture[] text;
	public GameObject kupoafr;
	public GameObject kuporus;
	public GameObject kuponor;
	public GameObject kupopac;
	
	public Texture katanz;
	public Texture katano;
	public int gogo;
	
	public NewBehaviourScript40()
	{
	}
	
	public virtual IEnumerator Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		PlayerPrefs.SetInt("rate", 1);
		PlayerPrefs.SetInt("biranje", 1);
		// A missing key reads as 0, so the first run starts with one unlocked region.
		if (PlayerPrefs.GetInt("regija") == 0) PlayerPrefs.SetInt("regija", 1);
		regija = PlayerPrefs.GetInt("regija");
		PlayerPrefs.SetInt("besplatno", 1);
		if (PlayerPrefs.GetInt("uspeh") == 0) PlayerPrefs.SetInt("uspeh", 1);
		uspeh = PlayerPrefs.GetInt("uspeh");
		ni = PlayerPrefs.GetInt("nivo");
		tacke[0].active = true;
		// tack is the zero-based marker index for the newest unlocked region; regija must stay
		// within 1 to tacke.Length, or tacke[tack] goes out of range.
		tack = regija - 1;
		prica = " Britain is seriously threatened by the forces of Nazi Germany. We need your help to defend it!!! ";
		duz = prica.Length;
		yield return new WaitForSeconds(1);
		us = 1;
		// If the download fails, tex stays null and bb keeps the material's existing texture.
		var url = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("http://velvatia.com/mladezi/", "ww2"), ".jpg"));
		var www = new UnityEngine.WWW(url);
		yield return www;
		if (string.IsNullOrEmpty(www.error)) {
			tex = www.texture;
		}
	}
	
	public virtual IEnumerator bb () {
		yield return new WaitForSeconds(0.9f);
		if (tex) GetComponent<Renderer>().material.mainTexture = tex;
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("pocetak");
	}
	
	public virtual void Update () {
		// The pulse on tacke[tack] runs once per marker each frame, so more markers make the pulse
		// faster.
		for(var c= 0;c < tacke.Length;c += 1) {
			if (a == 0) {
			
				float lerp_target4;
				float lerp_target3;
				float Mathf_target2;
				// Moves the scale four times deltaTime of the way toward 0.01 each step, shrinking
				// the marker.
				Mathf_target2 = 4 * Time.deltaTime;
				lerp_target3 = tacke[tack].localScale.x;
				lerp_target4 = Mathf.Lerp(lerp_target3, 0.01f, Mathf_target2);
				var kk = lerp_target4;
				Vector3 Vector3_target2;
				Vector3_target2 = tacke[tack].localScale;
				Vector3_target2.x = kk;
				tacke[tack].localScale = Vector3_target2;
				float lerp_target6;
				float lerp_target5;
				float Mathf_target3;
				Mathf_target3 = 4 * Time.deltaTime;
				lerp_target5 = tacke[tack].localScale.y;
				lerp_target6 = Mathf.Lerp(lerp_target5, 0.01f, Mathf_target3);
				var ko = lerp_target6;
				Vector3 Vector3_target3;
				Vector3_target3 = tacke[tack].localScale;
				Vector3_target3.y = ko;
				tacke[tack].localScale = Vector3_target3;
				float lerp_target8;
				float lerp_target7;
				float Mathf_target4;
				Mathf_target4 = 4 * Time.deltaTime;
				lerp_target7 = tacke[tack].localScale.z;
				lerp_target8 = Mathf.Lerp(lerp_target7, 0.01f, Mathf_target4);
				var sl = lerp_target8;
				Vector3 Vector3_target4;
				Vector3_target4 = tacke[tack].localScale;
				Vector3_target4.z = sl;
				tacke[tack].localScale = Vector3_target4;
				var ud = 1;
				Color Color_target2;
				Color_target2 = tacke[tack].renderer.material.color;
				// The current marker is tinted pure red with red emission while it shrinks.
				Color_target2.r = ud;
				tacke[tack].renderer.material.color = Color_target2;
				var yy = 0;
				Color Color_target3;
				Color_target3 = tacke[tack].renderer.material.color;
				Color_target3.g = yy;
				tacke[tack].renderer.material.color = Color_target3;
				var zz = 0;
				Color Color_target4;
				Color_target4 = tacke[tack].renderer.material.color;
				Color_target4.b = zz;
				tacke[tack].renderer.material.color = Color_target4;
				tacke[tack].renderer.material.SetColor("_Emission", Color.red);
				// Started every frame while a is 0, so many dg coroutines overlap and a flips on
				// the earliest timer.
				StartCoroutine("dg");
			}
				
			if (a == 1) {
				float lerp_target10;
				float lerp_target9;
				float Mathf_target5;
				Mathf_target5 = 4 * Time.deltaTime;
				lerp_target9 = tacke[tack].localScale.x;
				lerp_target10 = Mathf.Lerp(lerp_target9, 0.2f, Mathf_target5);
				var awx = lerp_target10;
				Vector3 Vector3_target5;
				Vector3_target5 = tacke[tack].localScale;
				Vector3_target5.x = awx;
				tacke[tack].localScale = Vector3_target5;
				float lerp_target12;
				float lerp_target11;
				float Mathf_target6;
				Mathf_target6 = 4 * Time.deltaTime;
				lerp_target11 = tacke[tack].localScale.y;
				lerp_target12 = Mathf.Lerp(lerp_target11, 0.2f, Mathf_target6);
				var axa = lerp_target12;
				Vector3 Vector3_target6;
				Vector3_target6 = tacke[tack].localScale;
				Vector3_target6.y = axa;
				tacke[tack].localScale = Vector3_target6;
				float lerp_target14;
				float lerp_target13;
				float Mathf_target7;
				Mathf_target7 = 4 * Time.deltaTime;
				lerp_target13 = tacke[tack].localScale.z;
				lerp_target14 = Mathf.Lerp(lerp_target13, 0.2f, Mathf_target7);
				var axd = lerp_target14;
				Vector3 Vector3_target7;
				Vector3_target7 = tacke[tack].localScale;
				Vector3_target7.z = axd;
				tacke[tack].localScale = Vector3_target7;
				StartCoroutine("dg");
			}
				
			// Markers below regija count as unlocked and show green; the current marker keeps its
			// pulse colours.
			if (c != tack && c < regija) {
				var ek = 0;
				Color Color_target5;
				Color_target5 = tacke[c].renderer.material.color;
				Color_target5.r = ek;
				tacke[c].renderer.material.color = Color_target5;
				var greenValue = 1;
				Color Color_target6;
				Color_target6 = tacke[c].renderer.material.color;
				Color_target6.g = greenValue;
				tacke[c].renderer.material.color = Color_target6;
				var blueValue = 0;
				Color Color_target7;
				Color_target7 = tacke[c].renderer.material.color;
				Color_target7.b = blueValue;
				tacke[c].renderer.material.color = Color_target7;
				tacke[c].renderer.material.SetColor("_Emission", Color.green);
			}
				
			if (c != tack && c >= regija) {
				// Locked markers get a dim grey emission.
				tacke[c].renderer.material.SetColor("_Emission", new Vector4(0.2f, 0.2f, 0.2f, 1));
			}
				
			if (oho == 1) gg = "";
		}
	}
	
	/// <summary>
	/// Flips a after 0.2 s; a run that sets a to 1 then waits again and sets it back to 0, giving
	/// the pulse rhythm.
	/// </summary>
	public virtual IEnumerator dg () {
		if (a == 0) {
			yield return new WaitForSeconds(0.2f);
			a = 1;
		}
			
		if (a == 1) {
			yield return new WaitForSeconds(0.2f);
			a = 0;
		}
	}
	
	public virtual IEnumerator ro () {
		yield return new WaitForSeconds(o);
		b = 0;
		audio.Stop();
	}
	
	public virtual IEnumerator lili () {
		regija = PlayerPrefs.GetInt("regija");
		yield return new WaitForSeconds(1);
		gogo = 0;
	}
	
	/// <summary>
	/// lili re-reads regija about once a second, so an unlock stored in PlayerPrefs shows up
	/// without a reload.
	/// </summary>
	public virtual void OnGUI () {
		if (gogo == 0) {
			StartCoroutine("lili");
			gogo = 1;
		}
		
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 6;
		skin.button.fontSize = Screen.height / 20;
		skin.GetStyle("best").fontSize = Screen.height / 14;
		// Always draws the backdrop for tack; the loop only repeats the same draw text.Length
		// times.
		for (var c = 0; c < text.Length; c++) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), 
        text[tack]);
		
		if (loc == 1) GUI.Label(new Rect(Screen.width / 10, Screen.height / 3, 8 * Screen.width / 10, Screen.height / 2), "Lock");
		for (var d = 0; d < 5; d++) {
			// Padlock textures for the five slots: katano below regija, katanz otherwise; plus
			// needs at least five entries.
			if (d < regija) plus[d] = katano;
			else plus[d] = katanz;
			GUI.DrawTexture(new Rect(20 + d * Screen.width / 5.5f, 3.3f * Screen.height / 5, Screen.width / 12.4f, Screen.width / 12.4f), plus[d]);
		}
		
		if (regija < 4) {
			if (GUI.Button(new Rect(10 + 3.1f * Screen.width / 5.5f, 0.1f * Screen.height / 5, Screen.width / 2.6f, Screen.width / 12.4f), "", "best")) StartCoroutine("kuprus");
		}
		
		if (GUI.Button(new Rect(10, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Britain")) {
			Handheld.StartActivityIndicator();
			tack = 0;
			StartCoroutine("gj");
		}
		
		if (GUI.Button(new Rect(10 + Screen.width / 5.5f, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Africa")) {
			// Africa needs regija of 2 or more; otherwise the lock label shows for about a second
			// and the purchase prompt opens.
			if (regija > 1) {
				Handheld.StartActivityIndicator();
				tack = 1;
				StartCoroutine("gj");
			} else {
				loc = 1;
				StartCoroutine("mo");
			}
			// kupafr checks regija again after its delay, unlike the other prompts.
			if (regija < 2) StartCoroutine("kupafr");
		}
		
		if (GUI.Button(new Rect(10 + 2 * Screen.width / 5.5f, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Russia")) {
			if (regija > 2) {
				Handheld.StartActivityIndicator();
				tack = 2;
				StartCoroutine("gj");
			} else {
				loc = 1;
				StartCoroutine("mo");
			}
			if (regija < 3) StartCoroutine("kuprus");
		}
		
		if (GUI.Button(new Rect(10 + 3 * Screen.width / 5.5f, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Normandy")) {
			if (regija > 3) {
				Handheld.StartActivityIndicator();
				tack = 3;
				StartCoroutine("gj");
			} else {
				loc = 1;
				StartCoroutine("mo");
			}
			if (regija < 3) StartCoroutine("kupnor");
		}
		
		if (GUI.Button(new Rect(10 + 4 * Screen.width / 5.5f, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Pacific")) {
			// Pacific opens only when regija is above 4, that is 5 or more.
			if (regija > 4) {
				Handheld.StartActivityIndicator();
				tack = 4;
				StartCoroutine("gj");
			} else {
				loc = 1;
				StartCoroutine("mo");
			}
			if (regija < 3) StartCoroutine("kuppac");
		}
	}
	
	public virtual IEnumerator kupafr () {
		yield return new WaitForSeconds(0.2f);
		if (regija < 2) kupoafr.active = true;
	}
	
	public virtual IEnumerator kuprus () {
		yield return new WaitForSeconds(0.2f);
		kuporus.active = true;
	}
	
	public virtual IEnumerator kupnor () {
		yield return new WaitForSeconds(0.2f);
		kuponor.active = true;
	}
	
	public virtual IEnumerator kuppac () {
		yield return new WaitForSeconds(0.2f);
		kupopac.active = true;
	}
	
	/// <summary>
	/// Two-second wait lets the activity indicator show before the scene for tack loads; tack
	/// values outside 0 to 4 load nothing.
	/// </summary>
	public virtual IEnumerator gj () {
		yield return new WaitForSeconds(2);
		if (tack == 0) Application.LoadLevel("pocetak");
		if (tack == 1) Application.LoadLevel("pocetak1");
		if (tack == 2) Application.LoadLevel("pocetak2");
		if (tack == 3) Application.LoadLevel("pocetak3");
		if (tack == 4) Application.LoadLevel("pocetak4");
	}
	
	/// <summary>
	/// Hides the lock label one second after it was shown.
	/// </summary>
	public virtual IEnumerator mo () {
		yield return new WaitForSeconds(1);
		loc = 0;
	}
	
	public virtual void Main () {
	}
}
