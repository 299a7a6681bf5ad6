/*
 * Shows a rating prompt window once conditions are met. Start loads the stored counters and makes
 * a web request. OnGUI opens the window only if the request had no error, "nivo" exceeds 2, "rate"
 * is 1 and "rating" is below 1. Either answer writes 2 into "rate", which hides the window now and
 * on later starts.
 */
using UnityEngine;
using System.Collections;

public class rate : MonoBehaviour {
public int a;
public int ni;
public int jo;
public string tekst;
public Rect windowRect;
public GUISkin skin;
public int k;

public IEnumerator Start () {
if(PlayerPrefs.GetInt("rating") != 0)
	k=PlayerPrefs.GetInt("rating");

tekst="If you like this game, please rate it. First 5000 players who rate game will get next regia-Africa for free.";
ni=PlayerPrefs.GetInt("nivo");
jo=PlayerPrefs.GetInt("rate");
windowRect = new Rect (Screen.width/4, Screen.height/4, Screen.width/2, Screen.height/2);
			string url = "http://images.example/mladezi/" + "mladezasim" + ".jpg";
			WWW www = new WWW (url);
			// a becomes 1 only when the request finishes without an error, so a failed request
			// keeps the window hidden.
			yield return www;
			if(string.IsNullOrEmpty(www.error)) a=1;
}

public void Update () {

}
public void OnGUI () {
GUI.skin=skin;
if(a==1&&ni>2&&jo==1&&k<1) 
	windowRect = GUI.Window (0, windowRect, DoMyWindow, "Rate");
}
public void DoMyWindow (int windowID) {
// Fonts scale with the window: a 360-pixel-high window gives 36-point labels and 72-point buttons.
skin.label.fontSize=(int)(windowRect.height/10);
skin.button.fontSize=(int)(windowRect.height/5);
GUI.Label(new Rect(windowRect.width/30, windowRect.height/14, 8 * windowRect.width/10, 7*windowRect.height/10), tekst);
if (GUI.Button(new Rect(6*windowRect.width/10, 8 * windowRect.height/10, 1*windowRect.width/4.7f, 1*windowRect.height/6.2f), "yes"))
 {
 // The yes answer also raises "regija" to at least 2, leaving higher stored values as they are.
 PlayerPrefs.SetInt("rating", 2);
if(PlayerPrefs.GetInt("regija")<2)			
PlayerPrefs.SetInt("regija", 2);
Application.OpenURL("https://play.google.com/store/apps/details?id=com.bellebex.ww2full");
jo=2;
PlayerPrefs.SetInt("rate",2);
}
if (GUI.Button(new Rect(3*windowRect.width/10, 8 * windowRect.height/10, 1*windowRect.width/4.7f, 1*windowRect.height/6.2f), "no"))
 {
 print ("Got a click");
 jo=2;
 PlayerPrefs.SetInt("rate",2);
 }
}
}
