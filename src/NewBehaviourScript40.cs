/*
 * Drives a region-selection menu. Start reads progress from PlayerPrefs, Update animates the map
 * markers in tacke, and OnGUI draws buttons that either load a region's scene or flash a Lock
 * label. The saved "regija" is the count of unlocked regions: region i (0 to 4) opens only while
 * regija > i. tack is the selected index for both marker and background. Timed steps run in
 * coroutines started by name.
 */
using UnityEngine;
using System.Collections;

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
	
	public virtual IEnumerator Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		PlayerPrefs.SetInt("rate", 1);
		PlayerPrefs.SetInt("biranje", 1);
		// GetInt returns 0 for a missing key, so a first run starts with one unlocked region.
		if (PlayerPrefs.GetInt("regija") == 0) PlayerPrefs.SetInt("regija", 1);
		regija = PlayerPrefs.GetInt("regija");
		PlayerPrefs.SetInt("besplatno", 1);
		if (PlayerPrefs.GetInt("uspeh") == 0) PlayerPrefs.SetInt("uspeh", 1);
		uspeh = PlayerPrefs.GetInt("uspeh");
		ni = PlayerPrefs.GetInt("nivo");
		tacke[0].active = true;
		// Selects the highest unlocked region; with regija 3, tack is 2.
		tack = regija - 1;
		prica = " Britain is seriously threatened by the forces of Nazi Germany. We need your help to defend it!!! ";
		duz = prica.Length;
		yield return new WaitForSeconds(1);
		us = 1;
		var url = "http://velvatia.com/mladezi/ww2.jpg";
		var www = new UnityEngine.WWW(url);
		yield return www;
		// tex changes only when the download finished without error.
		if (string.IsNullOrEmpty(www.error)) {
			tex = www.texture;
		}
	}
	
	/// <summary>
	/// Waits 0.9 s, puts the downloaded texture on this object's material if one arrived, then
	/// loads pocetak 0.1 s later.
	/// </summary>
	public virtual IEnumerator bb () {
		yield return new WaitForSeconds(0.9f);
		if (tex) GetComponent<Renderer>().material.mainTexture = tex;
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("pocetak");
	}
	
	public virtual void Update () {
		for(var c= 0;c < tacke.Length;c += 1) {
			if (a == 0) {
			
				// Each step moves the scale 4·deltaTime of the way to 0.01; at 60 fps 0.2 becomes
				// about 0.187.
				Vector3 scale = tacke[tack].localScale;
				scale.x = Mathf.Lerp(scale.x, 0.01f, 4 * Time.deltaTime);
				scale.y = Mathf.Lerp(scale.y, 0.01f, 4 * Time.deltaTime);
				scale.z = Mathf.Lerp(scale.z, 0.01f, 4 * Time.deltaTime);
				tacke[tack].localScale = scale;
				Color color = tacke[tack].renderer.material.color;
				color.r = 1;
				color.g = 0;
				color.b = 0;
				tacke[tack].renderer.material.color = color;
				tacke[tack].renderer.material.SetColor("_Emission", Color.red);
				StartCoroutine("dg");
			}
				
			if (a == 1) {
				Vector3 scale = tacke[tack].localScale;
				scale.x = Mathf.Lerp(scale.x, 0.2f, 4 * Time.deltaTime);
				scale.y = Mathf.Lerp(scale.y, 0.2f, 4 * Time.deltaTime);
				scale.z = Mathf.Lerp(scale.z, 0.2f, 4 * Time.deltaTime);
				tacke[tack].localScale = scale;
				StartCoroutine("dg");
			}
				
			// Other markers below regija glow green; those at regija or above get a dim gray
			// emission.
			if (c != tack && c < regija) {
				Color color = tacke[c].renderer.material.color;
				color.r = 0;
				color.g = 1;
				color.b = 0;
				tacke[c].renderer.material.color = color;
				tacke[c].renderer.material.SetColor("_Emission", Color.green);
			}
				
			if (c != tack && c >= regija) {
				tacke[c].renderer.material.SetColor("_Emission", new Vector4(0.2f, 0.2f, 0.2f, 1));
			}
				
			if (oho == 1) gg = "";
		}
	}
	
	/// <summary>
	/// A run starting with a at 0 sets it to 1 after 0.2 s and, since the second check then passes,
	/// back to 0 after another 0.2 s; Update starts runs on every loop pass, so many overlap.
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
	
	public virtual void OnGUI () {
		// gogo acts as a latch so only one lili run is pending, re-reading regija about once a
		// second.
		if (gogo == 0) {
			StartCoroutine("lili");
			gogo = 1;
		}
		
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 6;
		skin.button.fontSize = Screen.height / 20;
		skin.GetStyle("best").fontSize = Screen.height / 14;
		for (var c = 0; c < text.Length; c++) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), 
        text[tack]);
		
		if (loc == 1) GUI.Label(new Rect(Screen.width / 10, Screen.height / 3, 8 * Screen.width / 10, Screen.height / 2), "Lock");
		// One badge per region, katano below regija and katanz otherwise; plus needs at least five
		// slots.
		for (var d = 0; d < 5; d++) {
			if (d < regija) plus[d] = katano;
			else plus[d] = katanz;
			GUI.DrawTexture(new Rect(20 + d * Screen.width / 5.5f, 3.3f * Screen.height / 5, Screen.width / 12.4f, Screen.width / 12.4f), plus[d]);
		}
		
		if (regija < 4) {
			if (GUI.Button(new Rect(10 + 3.1f * Screen.width / 5.5f, 0.1f * Screen.height / 5, Screen.width / 2.6f, Screen.width / 12.4f), "", "best")) StartCoroutine("kuprus");
		}
		
		// Britain is always open: it selects index 0 and gj loads its scene after 2 s.
		if (GUI.Button(new Rect(10, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Britain")) {
			Handheld.StartActivityIndicator();
			tack = 0;
			StartCoroutine("gj");
		}
		
		// With regija 2, Africa loads while Russia instead shows Lock for 1 s through mo.
		if (GUI.Button(new Rect(10 + Screen.width / 5.5f, 3.5f * Screen.height / 5, Screen.width / 6.4f, Screen.width / 6.4f), "Africa")) {
			if (regija > 1) {
				Handheld.StartActivityIndicator();
				tack = 1;
				StartCoroutine("gj");
			} else {
				loc = 1;
				StartCoroutine("mo");
			}
			// A still-locked region also activates its GameObject 0.2 s later via a coroutine.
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
		// regija is checked again after the delay, as lili may have refreshed it meanwhile.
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
	/// Maps tack 0 to 4 onto pocetak, pocetak1 to pocetak4; other values load nothing.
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
	/// Clears loc so OnGUI stops drawing the Lock label.
	/// </summary>
	public virtual IEnumerator mo () {
		yield return new WaitForSeconds(1);
		loc = 0;
	}
}
