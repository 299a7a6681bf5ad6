/*
 * Keeps the same health, tally and death handling as brod, but draws the bar and a krst icon near
 * the bottom of the screen only while gui is 0. Its udar spawns effects only when eksploz is 0 and
 * at least three "eko" objects exist.
 */
using UnityEngine;
using System.Collections;

public class brod1 : MonoBehaviour {
public float  zivot = 100;
	public Transform ekek;
	public GameObject vatra;
	public  Texture tex;
	public GUISkin s1;
	public  Texture brod;
	public int pogodak;
	public Texture krst;
	public int a;
	public int kraj;
	public GameObject joiokr;
	public int eksploz;
	public int gui;
	private int ni;
	void Start () {
		// ni is read once here and used only by ff.
		ni = PlayerPrefs.GetInt("nivo");
	}
	
	public void brojac (int poen) {
		pogodak+=poen;
	}
	

	void Update () {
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
	
	IEnumerator udar (float am) {
	GameObject[] ge = null;
	// ge stays null when nothing is tagged "eko"; the effects need three "eko" objects to stand on.
	if (GameObject.FindGameObjectWithTag("eko"))
			 ge= GameObject.FindGameObjectsWithTag("eko");
			vatra.active= true;
		zivot-= am;
		// With eksploz nonzero or too few "eko" objects, the damage and the vatra object still
		// apply, just without effects.
		if (eksploz == 0 && ge != null && ge.Length >= 3)
		{
	Instantiate(ekek,ge[0].transform.position,ekek.rotation);
			yield return new WaitForSeconds(0.2f);
			Instantiate(ekek,ge[1].transform.position,ekek.rotation);
			yield return new WaitForSeconds(0.4f);
			Instantiate(ekek,ge[2].transform.position,ekek.rotation);
			}
	}
	
	void OnGUI() {
if (gui == 0)
{
		GUI.skin = s1;
		// Bar sits at 17/20 of screen height with a thickness of height/50, e.g. y 850 and 20 px
		// on a 1000 px tall screen.
		GUI.DrawTexture(new Rect(Screen.width/5,17*Screen.height/20,(zivot*Screen.width)/100,Screen.height/50), tex);
		GUI.DrawTexture(new Rect(Screen.width/5-Screen.height/15,17*Screen.height/20-Screen.height/35,Screen.height/15,Screen.height/15), krst);
		var b = pogodak.ToString("f0");
				}		
				}
	
	IEnumerator ff() {
	                 yield return new WaitForSeconds(0.6f);
	                 if (ni<16)
	                 Application.LoadLevel("pocetak");	
	                 if (ni>15)
	                 Application.LoadLevel("pocetak");	
	                 }

}
