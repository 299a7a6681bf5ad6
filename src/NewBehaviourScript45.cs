using UnityEngine;
using System.Collections;

/// <summary>
/// Story intro: types the text one character at a time with a click sound and offers play and rate
/// buttons.
/// </summary>
[System.Serializable]
public class NewBehaviourScript45 : UnityEngine.MonoBehaviour {	public Transform[] tacke;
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
	
	public NewBehaviourScript45()
	{
	}
	
	public virtual IEnumerator Start () {
		if (PlayerPrefs.GetInt("uspeh") == 0) PlayerPrefs.SetInt("uspeh", 1);
		uspeh = PlayerPrefs.GetInt("uspeh");
		var ni = PlayerPrefs.GetInt("nivo");
		// nivo of 16 or more means Britain is cleared; the ending text then shows and no marker is
		// turned on.
		if (ni < 16) {
			tacke[0].active = true;
			prica = " Britain is seriously threatened by the forces of Nazi Germany. We need your help to defend it!!! ";
		}
		if (ni > 15) {
			prica = " Congradulations! You've successfully defended Britain against the forces of Nazi Germany. Britain is safe, but there will be a lot more to come. Please support us by rating if you want to keep up the fight, with a lot of new weapons and enemies, more scenes and exciting missions! ";
		}
		duz = prica.Length;
		yield return new WaitForSeconds(1);
		us = 1;
		var url = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("http://velvatia.com/mladezi/", "ww2"), ".jpg"));
		var www = new UnityEngine.WWW(url);
		yield return www;
		if (string.IsNullOrEmpty(www.error)) {
			tex = www.texture;
		}
	}
	
	public virtual void Update () {
		// Adds one character only after ro has cleared b, so the typing speed follows the random
		// delay o.
		if (b == 0 && ac < duz && us == 1) {
			++ac;
			// Keeps the first ac characters; when ac is 10 and duz is 100, 90 are removed.
			gg = prica.Remove(ac, duz - ac);
			b = 1;
			StartCoroutine("ro");
			audio.Play();
			// o is set after ro starts, but ro reads it only after its first yield, so the new
			// delay applies; each letter takes 0.04 to 0.17 s.
			o = Random.Range(0.04f, 0.17f);
		}
		var c = 0;
		var fg = tacke;
		// Unlike the map screen, every marker here pulses, not just one.
		for (var len = fg.Length; c < len; c++) {
			if (a == 0) {
				float lerp_target10;
				float lerp_target9;
				float Mathf_target3;
				Mathf_target3 = 4 * Time.deltaTime;
				lerp_target9 = fg[c].localScale.x;
				lerp_target10 = Mathf.Lerp(lerp_target9, 0.01f, Mathf_target3);
				var kk = lerp_target10;
				Vector3 Vector3_target2;
				Vector3_target2 = fg[c].localScale;
				Vector3_target2.x = kk;
				fg[c].localScale = Vector3_target2;
				float lerp_target12;
				float lerp_target11;
				float Mathf_target4;
				Mathf_target4 = 4 * Time.deltaTime;
				lerp_target11 = fg[c].localScale.y;
				lerp_target12 = Mathf.Lerp(lerp_target11, 0.01f, Mathf_target4);
				var ko = lerp_target12;
				Vector3 Vector3_target3;
				Vector3_target3 = fg[c].localScale;
				Vector3_target3.y = ko;
				fg[c].localScale = Vector3_target3;
				float lerp_target14;
				float lerp_target13;
				float Mathf_target5;
				Mathf_target5 = 4 * Time.deltaTime;
				lerp_target13 = fg[c].localScale.z;
				lerp_target14 = Mathf.Lerp(lerp_target13, 0.01f, Mathf_target5);
				var sl = lerp_target14;
				Vector3 Vector3_target4;
				Vector3_target4 = fg[c].localScale;
				Vector3_target4.z = sl;
				fg[c].localScale = Vector3_target4;
				StartCoroutine("dg");
			}
				
			if (a == 1) {
				float lerp_target16;
				float lerp_target15;
				float Mathf_target6;
				Mathf_target6 = 4 * Time.deltaTime;
				lerp_target15 = fg[c].localScale.x;
				lerp_target16 = Mathf.Lerp(lerp_target15, 0.2f, Mathf_target6);
				var awx = lerp_target16;
				Vector3 Vector3_target5;
				Vector3_target5 = fg[c].localScale;
				Vector3_target5.x = awx;
				fg[c].localScale = Vector3_target5;
				float lerp_target18;
				float lerp_target17;
				float Mathf_target7;
				Mathf_target7 = 4 * Time.deltaTime;
				lerp_target17 = fg[c].localScale.y;
				lerp_target18 = Mathf.Lerp(lerp_target17, 0.2f, Mathf_target7);
				var axa = lerp_target18;
				Vector3 Vector3_target6;
				Vector3_target6 = fg[c].localScale;
				Vector3_target6.y = axa;
				fg[c].localScale = Vector3_target6;
				float lerp_target20;
				float lerp_target19;
				float Mathf_target8;
				Mathf_target8 = 4 * Time.deltaTime;
				lerp_target19 = fg[c].localScale.z;
				lerp_target20 = Mathf.Lerp(lerp_target19, 0.2f, Mathf_target8);
				var axd = lerp_target20;
				Vector3 Vector3_target7;
				Vector3_target7 = fg[c].localScale;
				Vector3_target7.z = axd;
				fg[c].localScale = Vector3_target7;
				StartCoroutine("dg");
			}
		}
	}
	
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
	
	public virtual void OnGUI () {
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 18;
		GUI.Label(new Rect(Screen.width / 10, Screen.height / 3, 8 * Screen.width / 10, Screen.height / 2), gg);
		if (GUI.Button(new Rect(7 * Screen.width / 9, 6 * Screen.height / 9, Screen.width / 6, Screen.width / 6), "play")) {
			Application.LoadLevel("pocetak1");
			// Saving nivo 16 makes the next intro show the ending text.
			PlayerPrefs.SetInt("nivo", 16);
		}
		
		if (GUI.Button(new Rect(4 * Screen.width / 9, 6 * Screen.height / 9, Screen.width / 6, Screen.width / 6), "rate")) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.bellebex.ww2");
		}
	}
	
	public virtual void Main () {
	}
}
