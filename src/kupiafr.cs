/*
 * Offers the full game in a popup window while the saved "rate" is 1 and "regija" is below 5.
 * Start reads those keys and starts a web request that sets a to 1 on success. Either button sets
 * jo and "rate" to 2, so the window closes and stays closed on later loads; Purchase also sends
 * "ful" to this GameObject's components.
 */
using UnityEngine;
using System.Collections;

public class kupiafr : MonoBehaviour
{
public int a;
public int ni;
public int jo;
public string tekst;
public GUISkin skin;
public int k;
public int reg;
public Rect windowRect;

public IEnumerator Start() 
{
reg = PlayerPrefs.GetInt("regija");
tekst = " Purchase Full game and get new levels, weapons and enemyes";
ni = PlayerPrefs.GetInt("nivo");
jo = PlayerPrefs.GetInt("rate");
// Centered window three quarters of each screen side, e.g. 1440 by 810 at 240, 135 on a 1920 by
// 1080 screen.
windowRect = new Rect (Screen.width/8, Screen.height/8, 6*Screen.width/8, 6*Screen.height/8);
string url = "http://files.example/mladezi/" + "mladezasim" + ".jpg";

    WWW www = new WWW(url);
    yield return www;
    
    if(string.IsNullOrEmpty(www.error))
    {a = 1;}
  
}

public void Update() 
{

}


public void OnGUI () {
GUI.skin = skin;
if(jo==1){
if (reg<5)
{windowRect = GUI.Window (0, windowRect, DoMyWindow, "full game");}

}
}

public void DoMyWindow (int windowID) {
skin.label.fontSize =(int)(windowRect.height/10);
skin.button.fontSize =(int)(windowRect.height/10);
 GUI.Label (new Rect(windowRect.width/30,windowRect.height/14,8*windowRect.width/10,7*windowRect.height/10),tekst);
 if (GUI.Button (new Rect (6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f), "Purchase"))
 {SendMessage("ful",SendMessageOptions.DontRequireReceiver);jo=2;PlayerPrefs.SetInt("rate",2);}
 if (GUI.Button (new Rect (2.7f*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.6f,windowRect.height/6.2f), "not now"))
 {print ("Got a click");jo=2;PlayerPrefs.SetInt("rate",2);}
}
}
