/*
 * Types a fixed survival caption one character per step with a sound, starting one second after
 * Start, and draws it large at mid-screen.
 */
using UnityEngine;
using System.Collections;

public class kucanjesurv : MonoBehaviour
{
public string prica;
public string[] pric;
public int duz;
private int us;
public int a;
public int b;
public int ni;
private int uspeh = 1;
public GUISkin skin;
public int cc;
public float o;
public string gg;
public int broj;
public IEnumerator Start () {
if(PlayerPrefs.GetInt("uspeh")==0)
{
PlayerPrefs.SetInt("uspeh",1);
}
uspeh = PlayerPrefs.GetInt("uspeh");

if(PlayerPrefs.GetInt("nivo")==0)
{PlayerPrefs.SetInt("nivo",1);}
ni = PlayerPrefs.GetInt("nivo2") + broj;
// Integer Random.Range excludes the upper bound, so cc is 0 to 4.
cc = Random.Range(0,5);


prica = "SURVIVLE";
duz = prica.Length;


yield return new WaitForSeconds(1);
us = 1;
yield return null;
}

public void Update () {
ni = PlayerPrefs.GetInt("nivo") + broj;
prica = "SURVIVLE  ";




duz = prica.Length;
if(b == 0){
if(a < duz){
// No uspeh check here, so the caption types whatever result was saved.
if (us == 1)
{
a++;
gg = prica.Remove(a,duz-a);
b = 1;
StartCoroutine(ro ());
audio.Play(); o = Random.Range (0.04f,0.17f);
}
}
}

}

public IEnumerator ro () {
	yield return new WaitForSeconds(o);
	b = 0;
	audio.Stop();
	}

public void OnGUI () {

GUI.skin = skin;	
// One seventh of screen height, e.g. 154 on a 1080 pixel screen.
skin.label.fontSize = Screen.height/7;
GUI.Label (new Rect(Screen.width/4,(Screen.height/2),8*Screen.width/10,Screen.height/2),gg);
}
}
