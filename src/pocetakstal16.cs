/*
 * Drives the select screen for a three-mode area. Start moves each last score into its best key
 * when it is higher, and sets gaga so OnGUI overlays ts for two seconds. When a is nonzero the
 * screen shows sourceTex and then loads scena. Otherwise it shows three launch buttons that record
 * the chosen mode in "oruzje", plus a back button and two score columns.
 */
using UnityEngine;
using System.Collections;

public class pocetakstal16 : MonoBehaviour {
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
				// This assignment runs whether or not the branch above fires, so gg always mirrors
				// the stored count.
				gg=PlayerPrefs.GetInt("zlato");
Time.timeScale = 1;

if(a!=0)
{
yield return new WaitForSeconds(4);
	// Nothing ends the coroutine here, so the checks below run in both modes of a.
	Application.LoadLevel(scena);
}

int topm = PlayerPrefs.GetInt("hsstam"); 
// Each of the three pairs is checked independently, and any one new best is enough to show the
// overlay.
if(topm>PlayerPrefs.GetInt("hsstam1"))
{
PlayerPrefs.SetInt("hsstam1", topm);
gaga=1;
}
int topa = PlayerPrefs.GetInt("hsstaa"); 
if(topa>PlayerPrefs.GetInt("hsstaa1"))
{
PlayerPrefs.SetInt("hsstaa1", topa);
gaga=1;
}
int topt = PlayerPrefs.GetInt("hsstat"); 
if(topt>PlayerPrefs.GetInt("hsstat1"))
{
PlayerPrefs.SetInt("hsstat1", topt);
gaga=1;
}
// gaga clears after two seconds, hiding the overlay again.
yield return new WaitForSeconds(2);
gaga=0;
}
public void Update () {
}

public void OnGUI () {
GUI.skin=skin;
skin.label.fontSize=Screen.height/14;
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
// Integer division sets positions: at 1920 wide, x = 30 + 32i.
for(int i=0; i<gg; i+=1)
GUI.DrawTexture(new Rect(Screen.width/62+i*Screen.width/60, Screen.height/33, Screen.height/15, Screen.height/15), zlato);
if(sourceTex&&a!=0)GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), sourceTex);
if(gaga==1)
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ts);
// The buttons and labels exist only while a is 0, so the splash state takes no input.
if(a==0)
{
	// Each mode button keeps "pobeda" when med is nonzero and clears it otherwise, then records 1,
	// 2 or 3 in "oruzje" before loading its scene.
	if(GUI.Button(new Rect(7*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Gun"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
	PlayerPrefs.SetInt("oruzje", 1);
	Application.LoadLevel("stalingrad1");
	}
	if(GUI.Button(new Rect(5*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Plane"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
	PlayerPrefs.SetInt("oruzje", 2);
	Application.LoadLevel("stalingrad avion");
	}
	if(GUI.Button(new Rect(3*Screen.width/9, 6*Screen.height/9, Screen.width/6, Screen.width/6 ), "Tank"))
	{
	if(med==0)
		PlayerPrefs.SetInt("pobeda", 0);
	PlayerPrefs.SetInt("oruzje", 3);
	Application.LoadLevel("stalingradtenk");
	}
	// This button returns to "mapa" without touching any stored value.
	if(GUI.Button(new Rect(10, 7*Screen.height/9, Screen.width/6, Screen.height/6 ), "back"))
	Application.LoadLevel("mapa");

// Bests are drawn at width/14 and last scores at width/1.7, one row per mode, each height/8 apart.
GUI.Label(new Rect(Screen.width/14, Screen.height/8, Screen.width, Screen.height/2), "Top score gun " +PlayerPrefs.GetInt("hsstam1").ToString("f0"));
GUI.Label(new Rect(Screen.width/14, Screen.height/4, Screen.width, Screen.height/2), "Top score plane " +PlayerPrefs.GetInt("hsstaa1").ToString("f0"));
GUI.Label(new Rect(Screen.width/14, 3*Screen.height/8, Screen.width, Screen.height/2), "Top score tank " +PlayerPrefs.GetInt("hsstat1").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, Screen.height/8, Screen.width, Screen.height/2), "score gun " +PlayerPrefs.GetInt("hsstam").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, Screen.height/4, Screen.width, Screen.height/2), "score plane " +PlayerPrefs.GetInt("hsstaa").ToString("f0"));
GUI.Label(new Rect(Screen.width/1.7f, 3*Screen.height/8, Screen.width, Screen.height/2), "score tank " +PlayerPrefs.GetInt("hsstat").ToString("f0"));
	}
}
}
