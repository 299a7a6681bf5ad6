/*
 * Same purchase prompt as the Pacific one, titled Russia, but shown only while "regija" is below 3
 * and "rate" is 1. Start reads the stored values, sizes the window and flags a successful image
 * download in a. Both buttons write 2 to jo and to "rate", so the prompt appears at most until one
 * is clicked. "Purchase" also sends "russi" to this object's components.
 */
using UnityEngine;
using System.Collections;

public class kupirus : MonoBehaviour {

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
		tekst =" Purchase Russia and get new levels";
		ni=PlayerPrefs.GetInt("nivo");
		jo=PlayerPrefs.GetInt("rate");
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
		// Drawing happens every GUI event, so the window vanishes as soon as jo leaves 1.
		if (jo==1 && reg<3)windowRect= GUI.Window(0, windowRect,DoMyWindow, "Russia");
	}
	
	// Make the contents of the window
	public void DoMyWindow (int windowID) {
		// Fonts scale with the window, a tenth of its height, recomputed each draw.
		skin.label.fontSize=(int)windowRect.height/10;
		skin.button.fontSize= (int)windowRect.height/10;
		GUI.Label( new Rect( windowRect.width/30,windowRect.height/14,8*windowRect.width/10,7*windowRect.height/10), tekst);
		if (GUI.Button( new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f),"Purchase"))
		{
			SendMessage("russi" , SendMessageOptions.DontRequireReceiver);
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
