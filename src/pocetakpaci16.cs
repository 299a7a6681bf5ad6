/*
 * Shows the same select screen for an area with two modes. Start promotes each higher last score
 * into its best key and flashes the ts overlay for two seconds. OnGUI draws the background and
 * coin icons, then either the sourceTex splash when a is nonzero or two launch buttons, a back
 * button and the scores when a is 0.
 */
using UnityEngine;
using System.Collections;

public class pocetakpaci16 : MonoBehaviour {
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
				gg=PlayerPrefs.GetInt("zlato");
Time.timeScale = 1;

if(a!=0)
{
yield return new WaitForSeconds(4);
	// Execution continues after this load, so the best-score updates still happen.
	Application.LoadLevel(scena);
}
int topm = PlayerPrefs.GetInt("hspacm"); 
// A last score only replaces the best when strictly greater. For example, 50 over 40 stores 50,
// and 40 over 40 leaves it.
if(topm>PlayerPrefs.GetInt("hspacm1"))
{
PlayerPrefs.SetInt("hspacm1", topm);
gaga=1;
}
int topa = PlayerPrefs.GetInt("hspaca"); 
if(topa>PlayerPrefs.GetInt("hspaca1"))
{
PlayerPrefs.SetInt("hspaca1", topa);
gaga=1;
}
yield return new WaitForSeconds(2);
gaga=0;
}


public void Update () {
}

public void OnGUI () {
GUI.skin=skin;
// Label text scales with the screen: a 720-pixel-high screen gives 51-point labels.
skin.label.fontSize=Screen.height/14;
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
// One icon per stored coin, gg of them, from left to right.
for(int i=0; i<gg; i+=1)
GUI.DrawTexture(new Rect(Screen.width/62+i*Screen.width/60, Screen.height/33, Screen.height/15, Screen.height/15), zlato);
if(sourceTex&&a!=0)GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), sourceTex);
if(gaga==1)
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ts);
if(a==0)
{
	if(GUI.Button(new Rect(7*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Gun"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
	PlayerPrefs.SetInt("oruzje", 1);
	Application.LoadLevel("pacikic");
	}
	// With only two buttons, Plane sits at 4/9 of the width instead of 5/9. Both still write
	// "oruzje" before the scene load so the loaded scene can read it.
	if(GUI.Button(new Rect(4*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Plane"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
	PlayerPrefs.SetInt("oruzje", 2);
	Application.LoadLevel("pacificavion");
	}
	if(GUI.Button(new Rect(10, 7*Screen.height/9, Screen.width/6, Screen.height/6 ), "back"))
	Application.LoadLevel("mapa");

// Left column holds the bests, right column the last scores, each formatted without decimals.
GUI.Label(new Rect(Screen.width/14, Screen.height/8, Screen.width, Screen.height/2), "Top score gun " +PlayerPrefs.GetInt("hspacm1").ToString("f0"));
GUI.Label(new Rect(Screen.width/14, Screen.height/4, Screen.width, Screen.height/2), "Top score plane " +PlayerPrefs.GetInt("hspaca1").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, Screen.height/8, Screen.width, Screen.height/2), "score gun " +PlayerPrefs.GetInt("hspacm").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, Screen.height/4, Screen.width, Screen.height/2), "score plane " +PlayerPrefs.GetInt("hspaca").ToString("f0"));
	
}
}
}
