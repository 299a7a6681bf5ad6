using UnityEngine;
using System.Collections;

/// <summary>
/// Runs a level-select screen backed by PlayerPrefs: "nivo" holds the chosen level and "nivo1" the
/// highest level reached, and the play button loads a scene picked by the chosen level. Start
/// raises a zero "nivo" to 1, records a new highest level and later swaps the background texture.
/// OnGUI draws the background, one zlato icon per stored "zlato" unit, and the buttons. When a is
/// nonzero, the buttons are hidden, sourceTex is drawn if set, and Start loads scena after 4 s.
/// </summary>
public class pocetak : MonoBehaviour {
	
	public GUISkin skin;
	public Texture tex;
	public Texture tex1;
	public Texture tex2;
	public Texture slika;
	public Texture2D sourceTex;
	public Texture zlato;
	public string scena = "avioni";
	public int a=0;
	public int niv=0;
	public int niv1=0;
	public int gg=0;
	/// <summary>
	/// 1 when the chosen level is the highest reached or a new highest was just recorded; when 0,
	/// play resets "pobeda" first.
	/// </summary>
	public int med=0;
	/// <summary>
	/// Guard so kupi is started only once.
	/// </summary>
	public int ro;
	public GameObject kupovina;
	public int regija;
	public IEnumerator Start() {
		if (PlayerPrefs.GetInt ("nivo") == 0)
			PlayerPrefs.SetInt ("nivo", 1);
		// "oruzje" is forced to 2 on every visit to this screen.
		PlayerPrefs.SetInt ("oruzje", 2);
		if (PlayerPrefs.GetInt ("zlato") == 0)
			PlayerPrefs.SetInt ("zlato", 0);
		gg = PlayerPrefs.GetInt ("zlato");
		regija=PlayerPrefs.GetInt("regija");
		Time.timeScale = 1;
		if (a != 0) {
			yield return new WaitForSeconds (4);
			Application.LoadLevel (scena);
		}
		niv = PlayerPrefs.GetInt ("nivo");
		// A missing "nivo1" reads as 0, so on first run level 1 is recorded as the highest and med
		// becomes 1.
		if (PlayerPrefs.GetInt ("nivo1") < niv) {
			med = 1;
			PlayerPrefs.SetInt ("nivo1", niv);
		}
		niv1 = PlayerPrefs.GetInt ("nivo1");
		Screen.lockCursor = false;
		if (PlayerPrefs.GetInt ("pobeda") == 0)
			PlayerPrefs.SetInt ("pobeda", 0);
		if (PlayerPrefs.GetInt ("medalja") == 0)
			PlayerPrefs.SetInt ("medalja", 1);
		// A stored "pobeda" of 1 is consumed here: it is reset to 0 and "medalja" is set to 1.
		if (PlayerPrefs.GetInt ("pobeda") == 1) {
			PlayerPrefs.SetInt ("pobeda", 0);
			PlayerPrefs.SetInt ("medalja", 1);
		}
		// With a = 0, tex becomes tex1 at 5 s and tex2 at 20 s; each swap is skipped if that
		// texture is unassigned.
		yield return new WaitForSeconds (5);
		if (tex1)
			tex = tex1;
		yield return new WaitForSeconds (15);
		if (tex2)
			tex = tex2;

	}
	public IEnumerator kupi()
	{
		yield return new WaitForSeconds(0.5f);
		kupovina.active =true;
	}
	public void Update() {
		if (niv>15&&ro==0&&regija<2)
		{
			ro=1;
			StartCoroutine(kupi());
		}
	}
	public void OnGUI () {
		GUI.skin = skin;
		// Font sizes follow screen height, e.g. 1080 pixels gives 108.
		skin.label.fontSize = Screen.height / 10;
		skin.button.fontSize = Screen.height / 10;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), tex);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), slika);
		// With integer division at width 1920 the icons sit at x = 30, 62, 94 and onward, each
		// height/15 square.
		for (int i = 0; i < gg; i++)
			GUI.DrawTexture (new Rect (Screen.width / 62 + i*Screen.width / 60, Screen.height / 33, Screen.height / 15, Screen.height / 15), zlato);
		
		if (sourceTex)
			if (a!=0)
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), sourceTex);
		if (a == 0) {
			// The button is width/6 on both sides. Levels 1–4 and 9–11 load "mitraljez", 5–8 and
			// 12 upward load "engleskaavion"; at most one test matches.
			if (GUI.Button (new Rect (7 * Screen.width / 9, 6 * Screen.height / 9, Screen.width / 6, Screen.width / 6), "play")) {
				if (med==0)
					PlayerPrefs.SetInt("pobeda",0);
				if (niv<5)
					Application.LoadLevel("mitraljez");
				if (niv>4&&niv<9)
					Application.LoadLevel("engleskaavion");
				if (niv>8&&niv<12)
					Application.LoadLevel("mitraljez");
				if (niv>11&&niv<16)
					Application.LoadLevel("engleskaavion");
				if (niv>15)
					Application.LoadLevel("engleskaavion");
			}
			if (GUI.Button (new Rect (10,7 * Screen.height / 9, Screen.width / 6, Screen.height / 6), "back"))
				Application.LoadLevel ("mapa");
			if (niv > 1)
				if (GUI.Button (new Rect (4 * Screen.width / 19,7 * Screen.height / 9, Screen.width / 6, Screen.height / 6), "-")) {
				PlayerPrefs.SetInt("nivo",PlayerPrefs.GetInt("nivo")-1);
					niv=PlayerPrefs.GetInt("nivo");
					med=0;
				}
			if (niv<niv1)
				if (GUI.Button (new Rect (8 * Screen.width / 19,7 * Screen.height / 9, Screen.width / 6, Screen.height / 6), "+")) {
					PlayerPrefs.SetInt("nivo",PlayerPrefs.GetInt("nivo")+1);
					niv=PlayerPrefs.GetInt("nivo");
					if (niv==niv1)
						med=1;
					else
						med=0;
				}
			// The label reads the stored value directly; "f0" formats the int with no decimals,
			// e.g. "Level 7".
			if (niv<16)
			GUI.Label (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 2), "Level " + PlayerPrefs.GetInt("nivo").ToString("f0"));
		}
	}
}
