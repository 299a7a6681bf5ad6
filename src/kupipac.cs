/*
 * Shows a purchase prompt for Pacific while the stored "rate" value is 1 and "regija" is below 5.
 * Start loads those preferences and sizes the window to the middle three quarters of the screen.
 * It then downloads an image and sets a to 1 only if no error came back. Either button sets jo and
 * the stored "rate" to 2, which hides the window now and on later launches. "Purchase" also sends
 * "pacifi" to the other components on this object.
 */
using UnityEngine;
using System.Collections;

public class kupipac : MonoBehaviour {

	public int a=0;	
	public int ni=0;
	public int jo=0;
	public string tekst="";	
	public GUISkin skin;
	public int k=0;
	public int reg=0;
	public  Rect windowRect ;

	// Use this for initialization
	IEnumerator Start () {
		reg=PlayerPrefs.GetInt("regija");
		tekst =" Purchase Pacific and get new levels";
		ni=PlayerPrefs.GetInt("nivo");
		jo=PlayerPrefs.GetInt("rate");
		// An 800x600 screen gives a 600x450 window placed at (100, 75).
		windowRect = new Rect( Screen.width/8,  Screen.height/8,  6*Screen.width/8,  6*Screen.height/8 );
		var url = "http://assets.example/mladezi/"+"mladezasim"+".jpg";
		var www = new WWW (url);      
		yield return www;
		if (string.IsNullOrEmpty(www.error)) a=1;
	}

	void Update () {
	}

	void OnGUI () {
		GUI.skin=skin;
		if (jo==1 && reg<5)windowRect= GUI.Window(0, windowRect,DoMyWindow, "Pacific");
	}
	
	// Make the contents of the window
	public void DoMyWindow (int windowID) {
		// The cast applies before the division, so a 450-high window gives a font size of 45.
		skin.label.fontSize=(int)windowRect.height/10;
		skin.button.fontSize= (int)windowRect.height/10;
		GUI.Label( new Rect( windowRect.width/30,windowRect.height/14,8*windowRect.width/10,7*windowRect.height/10), tekst);
		if (GUI.Button( new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f),"Purchase"))
		{
			SendMessage("pacifi" , SendMessageOptions.DontRequireReceiver);
			jo=2;
			PlayerPrefs.SetInt("rate",2);
		}
		if (GUI.Button( new Rect(3*windowRect.width/10,8*windowRect.height/10,windowRect.width/4.7f,windowRect.height/6.2f),"no"))
		{
			print("Got a click");
			jo=2;
			PlayerPrefs.SetInt("rate",2);
		}
	}
}
