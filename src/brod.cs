/*
 * Holds a ship's health zivot and a hit tally pogodak, draws a health bar, and at zero health
 * slows time and tells the "spawn" object once. udar takes damage and spawns three ekek effects at
 * objects tagged "eko", staggered by 0.2 and 0.4 s. While a is 1, OnGUI covers the screen with ahe
 * and five buttons; each button leaves just one of kabina and the four gun objects active and
 * closes the overlay.
 */
using UnityEngine;
using System.Collections;

public class brod : MonoBehaviour {
public float  zivot = 100;
	public Transform ekek;
	public GameObject vatra;
	public  Texture tex;
	public GUISkin s1;
	public  Texture ahe;
	public int pogodak;
	public GameObject toppramac;
	public GameObject topdesni;
	public GameObject toplevi;
	public GameObject topkrma;
	public GameObject kabina;
	public int a;
	public int kraj;
	public GameObject joiokr;
	void Start () {
	joiokr = GameObject.FindGameObjectWithTag("okret");
	}
	
	void Update () {
		// As in brod1: at zero health time slows, the spawner and medalja hear of it once through
		// kraj, and zivot is held at 0.
		if (zivot <=0 )
		{
				Time.timeScale = 0.1f;
		if (kraj == 0) {
		GameObject.Find("spawn").SendMessage("kraj");
		PlayerPrefs.SetInt("medalja",PlayerPrefs.GetInt("medalja")+1);
		kraj = 1;
		}
		zivot = 0;
		}
	}
	
	public void brojac (int poen) {
		pogodak+=poen;
	}
	
	IEnumerator udar (float am) {
			// Expects at least three objects tagged "eko", since indices 0 to 2 are read without a
			// check.
			GameObject[] ge = GameObject.FindGameObjectsWithTag("eko");
			vatra.active= true;
		// Damage lands at once; the three effects follow over the next 0.6 s.
		zivot-= am;
	Instantiate(ekek,ge[0].transform.position,ekek.rotation);
			yield return new WaitForSeconds(0.2f);
			Instantiate(ekek,ge[1].transform.position,ekek.rotation);
			yield return new WaitForSeconds(0.4f);
			Instantiate(ekek,ge[2].transform.position,ekek.rotation);
	}
	
	void OnGUI() {
		GUI.skin = s1;
		// Bar width is zivot percent of screen width, e.g. zivot 50 on an 800 px screen gives 400
		// px, starting a quarter of the way across.
		GUI.DrawTexture(new Rect(Screen.width/4,40,(zivot*Screen.width)/100,Screen.height/80), tex);
		
			var b = pogodak.ToString("f0");
		                 
		if (a==1)
		{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), ahe);
		
		// Buttons are squares Screen.width/15 wide; three share a row at mid-height, the other two
		// sit Screen.height/6 below and above the centre.
		if(GUI.Button(new Rect(1*Screen.width/7 , Screen.height/2-Screen.width/30 , Screen.width/15, Screen.width/15),""))  {
				a=0;			kabina.active=false;toppramac.active = true;toppramac.GetComponent<top>().a = 0;toppramac.GetComponent<top>().b = 0;	topdesni.active = false;toplevi.active = false;topkrma.active = false;
				}
		
			if(GUI.Button(new Rect(Screen.width-1*Screen.width/5.5f , Screen.height/2-Screen.width/30 , Screen.width/15, Screen.width/15),""))  {
				a=0;topdesni.active = false;topkrma.GetComponent<top>().a = 0;topkrma.GetComponent<top>().b = 0;	toplevi.active = false;topkrma.active = true;toppramac.active = false;
				kabina.active=false;
				}	
				
				if(GUI.Button(new Rect(Screen.width/2-1*Screen.width/5.5f , Screen.height/2-Screen.width/30 , Screen.width/15, Screen.width/15),""))  {
				kabina.active=true;
				a=0;topdesni.active = false;topkrma.GetComponent<top>().a = 0;topkrma.GetComponent<top>().b = 0;	toplevi.active = false;topkrma.active = false;toppramac.active = false;
				
				}
				
				if(GUI.Button(new Rect(1*Screen.width/2-Screen.width/30 , Screen.height/2-Screen.width/30+Screen.height/6 , Screen.width/15, Screen.width/15),""))  {
				kabina.active=false;toppramac.active = false;topdesni.active = false;toplevi.GetComponent<top>().a = 0;toplevi.GetComponent<top>().b = 0;	toplevi.active = true;topkrma.active = false;
				a=0;
				}	
				
				if(GUI.Button(new Rect(1*Screen.width/2-Screen.width/30 , Screen.height/2-Screen.width/30-Screen.height/6 , Screen.width/15, Screen.width/15),""))  {
				a=0;kabina.active=false;toppramac.active = false;topdesni.active = true;topdesni.GetComponent<top>().a = 0;topdesni.GetComponent<top>().b = 0;toplevi.active = false;topkrma.active = false;
				}	
				}
	}
	
	/// <summary>
	/// WaitForSeconds runs on scaled time, so with timeScale 0.1 after death the 0.6 s wait lasts
	/// about 6 real seconds before "pocetak" loads.
	/// </summary>
	IEnumerator ff() {
	                 yield return new WaitForSeconds(0.6f);
	                 Application.LoadLevel("pocetak");	
	                 }
	
	

}
