/*
 * Runs a mode-select screen for one area. Start copies each stored last score into its stored best
 * when it is higher, and flags a two-second overlay if any was copied. OnGUI redraws every frame:
 * background, a row of coin icons, then either the sourceTex splash (a nonzero, which also loads
 * scena after four seconds) or the launch buttons and score columns (a is 0). Start and OnGUI
 * share gaga as the overlay flag and gg as the icon count.
 */
using UnityEngine;
using System.Collections;

public class pocetaknorm16 : MonoBehaviour {
public GUISkin skin;
public Texture tex;
public Texture tex1;
public Texture tex2;
public Texture2D sourceTex;
public Texture zlato;
public string scena = "avioni";
public int a;
public int niv;
public int niv1;
public int gg;
public int med;
public Texture ts;
public int gaga;


public IEnumerator Start () {
if(PlayerPrefs.GetInt("zlato") == 0 )
				PlayerPrefs.SetInt("zlato", 0);
				// gg receives the stored count on every start, whatever the check above does.
				gg=PlayerPrefs.GetInt("zlato");
Time.timeScale = 1;

if(a!=0)
{
// The coroutine keeps running past the load call, so the score checks below still run.
yield return new WaitForSeconds(4);
	Application.LoadLevel(scena);
}
int topm = PlayerPrefs.GetInt("hsnorm"); 
// The comparison is strict. A last score of 120 against a best of 90 writes 120 into the best key
// and raises gaga, while an equal score changes nothing. Keys never saved read as 0.
if(topm>PlayerPrefs.GetInt("hsnorm1"))
{
PlayerPrefs.SetInt("hsnorm1", topm);
gaga=1;
}
int topa = PlayerPrefs.GetInt("hsnora"); 
if(topa>PlayerPrefs.GetInt("hsnora1"))
{
PlayerPrefs.SetInt("hsnora1", topa);
gaga=1;
}
int topt = PlayerPrefs.GetInt("hsnort"); 
if(topt>PlayerPrefs.GetInt("hsnort1"))
{
PlayerPrefs.SetInt("hsnort1", topt);
gaga=1;
}
// Any new best keeps the overlay up for two seconds, counted after the optional four-second wait.
yield return new WaitForSeconds(2);
gaga=0;
}


public void Update () {
}

public void OnGUI () {
GUI.skin=skin;
skin.label.fontSize=Screen.height/14;
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
// Icons step width/60 apart but are height/15 wide. On 1200x600 they sit at x = 19 + 20i with size
// 40, so neighbours overlap.
for(int i=0; i<gg; i+=1)
GUI.DrawTexture(new Rect(Screen.width/62+i*Screen.width/60, Screen.height/33, Screen.height/15, Screen.height/15), zlato);
// Draw order sets layering: sourceTex covers the icons, and ts covers everything drawn before it.
if(sourceTex&&a!=0)GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), sourceTex);
if(gaga==1)
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ts);
if(a==0)
{
	// Buttons are squares with side width/6, at 3/9, 5/9 and 7/9 of the width. Each clears
	// "pobeda" unless med is nonzero, stores 1, 2 or 3 in "oruzje" and loads its scene.
	if(GUI.Button(new Rect(7*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Gun"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
			PlayerPrefs.SetInt("oruzje", 1);
	Application.LoadLevel("normandi");
	}
	if(GUI.Button(new Rect(5*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Plane"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
	PlayerPrefs.SetInt("oruzje", 2);
	Application.LoadLevel("normandy avion");
	}
	if(GUI.Button(new Rect(3*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Tank"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
			PlayerPrefs.SetInt("oruzje", 3);
	Application.LoadLevel("normandytenk");
	}
	if(GUI.Button(new Rect(10, 7*Screen.height/9, Screen.width/6, Screen.height/6 ), "back"))
	Application.LoadLevel("mapa");


// Best scores fill the left column and last scores the column starting at width/1.7.
GUI.Label(new Rect(Screen.width/14, Screen.height/8, Screen.width, Screen.height/2), "Top score gun " +PlayerPrefs.GetInt("hsnorm1").ToString("f0"));
GUI.Label(new Rect(Screen.width/14, Screen.height/4, Screen.width, Screen.height/2), "Top score plane " +PlayerPrefs.GetInt("hsnora1").ToString("f0"));
GUI.Label(new Rect(Screen.width/14, 3*Screen.height/8, Screen.width, Screen.height/2), "Top score tank " +PlayerPrefs.GetInt("hsnort1").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, Screen.height/8, Screen.width, Screen.height/2), "score gun " +PlayerPrefs.GetInt("hsnorm").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, Screen.height/4, Screen.width, Screen.height/2), "score plane " +PlayerPrefs.GetInt("hsnora").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, 3*Screen.height/8, Screen.width, Screen.height/2), "score tank " +PlayerPrefs.GetInt("hsnort").ToString("f0"));
}
}
}
