/*
 * Shows a story screen: Start picks a message from the saved "nivo", Update reveals it one
 * character at a time with a sound while pulsing the markers in tacke, and OnGUI draws the text
 * with play and rate buttons. The flags b and us gate the reveal, and the ro and dg coroutines
 * time it.
 */
using UnityEngine;
using System.Collections;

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
	
	public virtual IEnumerator Start () {
		if (PlayerPrefs.GetInt("uspeh") == 0) PlayerPrefs.SetInt("uspeh", 1);
		uspeh = PlayerPrefs.GetInt("uspeh");
		var ni = PlayerPrefs.GetInt("nivo");
		// Below level 16 the threat text shows; from 16 on, the congratulation text.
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
		var url = "http://velvatia.com/mladezi/ww2.jpg";
		var www = new UnityEngine.WWW(url);
		yield return www;
		if (string.IsNullOrEmpty(www.error)) {
			tex = www.texture;
		}
	}
	
	public virtual void Update () {
		// gg keeps the first ac characters: for a 10-character prica with ac 3, Remove(3, 7)
		// leaves 3. b stays 1 until ro clears it.
		if (b == 0 && ac < duz && us == 1) {
			++ac;
			gg = prica.Remove(ac, duz - ac);
			b = 1;
			StartCoroutine("ro");
			audio.Play();
			// ro has already started, so its wait uses the o chosen for the previous character;
			// the first wait is 0.
			o = Random.Range(0.04f, 0.17f);
		}
		var c = 0;
		var fg = tacke;
		for (var len = fg.Length; c < len; c++) {
			if (a == 0) {
				Vector3 scale = fg[c].localScale;
				scale.x = Mathf.Lerp(scale.x, 0.01f, 4 * Time.deltaTime);
				scale.y = Mathf.Lerp(scale.y, 0.01f, 4 * Time.deltaTime);
				scale.z = Mathf.Lerp(scale.z, 0.01f, 4 * Time.deltaTime);
				fg[c].localScale = scale;
				StartCoroutine("dg");
			}
				
			if (a == 1) {
				Vector3 scale = fg[c].localScale;
				scale.x = Mathf.Lerp(scale.x, 0.2f, 4 * Time.deltaTime);
				scale.y = Mathf.Lerp(scale.y, 0.2f, 4 * Time.deltaTime);
				scale.z = Mathf.Lerp(scale.z, 0.2f, 4 * Time.deltaTime);
				fg[c].localScale = scale;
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
		// Play loads pocetak1 and stores nivo as 16, the level that picks the congratulation text.
		if (GUI.Button(new Rect(7 * Screen.width / 9, 6 * Screen.height / 9, Screen.width / 6, Screen.width / 6), "play")) {
			Application.LoadLevel("pocetak1");
			PlayerPrefs.SetInt("nivo", 16);
		}
		
		if (GUI.Button(new Rect(4 * Screen.width / 9, 6 * Screen.height / 9, Screen.width / 6, Screen.width / 6), "rate")) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.bellebex.ww2");
		}
	}
}
