/*
 * Offers Normandy in a popup while the saved "rate" is 1 and "regija" is below 4. Purchase sends
 * "normand" to this GameObject's components without needing a receiver; both buttons set jo and
 * "rate" to 2, hiding the window now and on later loads.
 */
using UnityEngine;
using System.Collections;

public class kupinor : MonoBehaviour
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
tekst = " Purchase Normandy and get new levels";
ni = PlayerPrefs.GetInt("nivo");
jo = PlayerPrefs.GetInt("rate");
windowRect = new Rect (Screen.width/8, Screen.height/8, 6*Screen.width/8, 6*Screen.height/8);
string url = "http://files.example/mladezi/" + "mladezasim" + ".jpg";

    WWW www = new WWW(url);
    yield return www;
    
    // a becomes 1 only when the request ends with no error.
    if(string.IsNullOrEmpty(www.error))
    {a = 1;}
  
}

public void Update() 
{

}


public void OnGUI () {
GUI.skin = skin;
if(jo==1){
if (reg<4)
{windowRect = GUI.Window (0, windowRect, DoMyWindow, "Normandy");}

}
}

public void DoMyWindow (int windowID) {
skin.label.fontSize =(int)(windowRect.height/10);
skin.button.fontSize =(int)(windowRect.height/10);
 GUI.Label (new Rect(windowRect.width/30,windowRect.height/14,8*windowRect.width/10,7*windowRect.height/10),tekst);
 // Button rects are relative to the window; at 810 high, buttons sit at 648 and are about 131
 // tall.
 if (GUI.Button (new Rect (6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f), "Purchase"))
 {SendMessage("normand",SendMessageOptions.DontRequireReceiver);jo=2;PlayerPrefs.SetInt("rate",2);}
 if (GUI.Button (new Rect (3*windowRect.width/10,8*windowRect.height/10,windowRect.width/4.7f,windowRect.height/6.2f), "no"))
 {print ("Got a click");jo=2;PlayerPrefs.SetInt("rate",2);}
}
}
