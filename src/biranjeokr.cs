/*
 * Enables one of two control components, okret1 or okrettopa, from the saved "biranje" value: 2
 * picks okret1 and 3 picks okrettopa. Below 2, OnGUI shows "tilt" and "touch" buttons while time
 * runs near frozen. A click saves 2 or 3, enables that component, sets time scale back to 1 and
 * sets a to 1, which hides the buttons.
 */
using UnityEngine;

public class biranjeokr : MonoBehaviour {
public int bir;
public int a;
public GUISkin skin;
	
	void Start () {
	bir = PlayerPrefs.GetInt("biranje");
		if (bir ==2)
		{
GetComponent<okret1>().enabled = true;
		GetComponent<okrettopa>().enabled = false;	
		PlayerPrefs.SetInt("biranje",2);
		a=1;
		}
		if (bir ==3)
		{
				GetComponent<okret1>().enabled = false;
		GetComponent<okrettopa>().enabled = true;
		PlayerPrefs.SetInt("biranje",3);
		a=1;
		}
	}
	

	
	void Update () {
	
	}
	
	
	void OnGUI() {
	GUI.skin = skin;
	// Integer division ties font size to screen height, e.g. a 1080 px screen gives size 108.
	GUI.skin.button.fontSize = Screen.height/10;
			GUI.skin.GetStyle("tilt").fontSize = Screen.height/10;
			GUI.skin.GetStyle("touch").fontSize = Screen.height/10;
		if (bir <2)
		{
			
		
		if (a==0) Time.timeScale = 0.001f;
		if (a==0 && GUI.Button( new Rect( Screen.width/4.8f,Screen.height/2.5f,Screen.height/2.5f,Screen.height/2.5f ),"tilt",("tilt") ))  {	 
		GetComponent<okret1>().enabled = true;
		GetComponent<okrettopa>().enabled = false;	
		PlayerPrefs.SetInt("biranje",2);
		Time.timeScale=1;
		a=1;
		}
	
		
	if (a==0 && GUI.Button( new Rect(Screen.width/3+Screen.height/2.5f,Screen.height/2.5f,Screen.height/2.5f,Screen.height/2.5f ),"touch",("touch") ))  {	 GetComponent<okret1>().enabled = false;
		GetComponent<okrettopa>().enabled = true;	
		PlayerPrefs.SetInt("biranje",3);
		a=1;
		Time.timeScale=1;}
		}
		}
	
	

}
