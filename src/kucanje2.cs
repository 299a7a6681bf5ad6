/*
 * Types a mission briefing onto the screen one character at a time, playing the attached sound for
 * each. Start stores 1 for missing "uspeh" and "nivo3" keys and, after one second, sets us so
 * typing can begin. Update picks the briefing for the saved level every frame and, while b is 0,
 * reveals one more character and starts ro, which holds b at 1 for o seconds. OnGUI only draws gg.
 */
using UnityEngine;
using System.Collections;

public class kucanje2 : MonoBehaviour
{
public int ni;
/// <summary>
/// Read only in Start; 1 makes Update type the briefing, 2 shows it whole with a repeat notice, and
/// other values leave gg unchanged.
/// </summary>
private int uspeh = 1;
public string prica;
public int duz;
private int us;
public int a;
/// <summary>
/// 1 while ro is waiting, which blocks the next character.
/// </summary>
public int b;

public GUISkin skin;
public float o;
public string gg;
public int broj;
public IEnumerator Start () {
// A missing key reads as 0, so a first run stores 1 here.
if(PlayerPrefs.GetInt("uspeh")==0)
{
PlayerPrefs.SetInt("uspeh",1);
}
uspeh = PlayerPrefs.GetInt("uspeh");
if(PlayerPrefs.GetInt("nivo3")==0)
{PlayerPrefs.SetInt("nivo3",1);}
ni = PlayerPrefs.GetInt("nivo3");
if (ni==1) 
{prica = " We are stationing you in Russia, at Stalingrad. You will start of with an anti-aircraft gun, but we fear tanks are what you should worry about. ";}	
if (ni==2) 
{prica = " You got of to a nice start. Keep it up. ";}
if (ni==3) 
{prica = " After this mission we will be able to provide you with a tank. Good luck ";}
if (ni==4) 
{prica = " Your tank is a T34 type, you can blast other tanks with one shot, but beware of airplanes. ";}
if (ni==5) 
{prica = " On your next two missions you'll have to destroy trucks carrying resources to the German base near by. They will be guarded though. ";}
if (ni==6) 
{prica = " Excellent, keep going ";}
if (ni==7) 
{prica = " Keep your eye on the sky, soldier. ";}
if (ni==8) 
{prica = " The Germans are mixing it up, be careful. ";}			//8.mission
if (ni==9) 
{prica = " Not a surprise, they are attacking both from the ground and ground. But this time even harder. ";}
if (ni==10) 
{prica = " We've recieved information about more truks passing by, but with heavier security. ";}
if (ni==11) 
{prica = " We need you in the air soldier, ASAP! ";}
if (ni==12) 
{prica = " Nice flying. Too bad you can't seem to catch a break, more trucks have been spotted, you know what to do. ";}
if (ni==13) 
{prica = " The Germans are using faster jets now, but with your experience, we're sure you can stand up to them. ";}
if (ni==14) 
{prica = " The Germans are getting more serious. Show them we're no joke either! ";}
if (ni==15) 
{prica = " The last shipment is passing, I repeat, the last shipment is passing. If you stop it their base will be ruined and we'll win the battle! Godspeed soldier. ";}
if (ni>15) 
{prica = "SURVIVAL MODE";}
duz = prica.Length;


yield return new WaitForSeconds(1);
us = 1;
yield return null;
}

public void Update () {
// Re-read each frame, so a level saved elsewhere swaps the text without resetting a.
ni = PlayerPrefs.GetInt("nivo3");
if (ni==1) 
{prica = " We are stationing you in Russia, at Stalingrad. You will start of with an anti-aircraft gun, but we fear tanks are what you should worry about. ";}	
if (ni==2) 
{prica = " You got of to a nice start. Keep it up. ";}
if (ni==3) 
{prica = " After this mission we will be able to provide you with a tank. Good luck ";}
if (ni==4) 
{prica = " Your tank is a T34 type, you can blast other tanks with one shot, but beware of airplanes. ";}
if (ni==5) 
{prica = " On your next two missions you'll have to destroy trucks carrying resources to the German base near by. They will be guarded though. ";}
if (ni==6) 
{prica = " Excellent, keep going ";}
if (ni==7) 
{prica = " Keep your eye on the sky, soldier. ";}
if (ni==8) 
{prica = " The Germans are mixing it up, be careful. ";}
if (ni==9) 
{prica = " Not a surprise, they are attacking both from the ground and ground. But this time even harder. ";}
if (ni==10) 
{prica = " We've recieved information about more truks passing by, but with heavier security. ";}
if (ni==11) 
{prica = " We need you in the air soldier, ASAP! ";}
if (ni==12) 
{prica = " Nice flying. Too bad you can't seem to catch a break, more trucks have been spotted, you know what to do. ";}
if (ni==13) 
{prica = " The Germans are using faster jets now, but with your experience, we're sure you can stand up to them. ";}
if (ni==14) 
{prica = " The Germans are getting more serious. Show them we're no joke either! ";}
if (ni==15) 
{prica = " The last shipment is passing, I repeat, the last shipment is passing. If you stop it their base will be ruined and we'll win the battle! Godspeed soldier. ";}
if (ni>15) 
{prica = "SURVIVAL MODE";}
duz = prica.Length;
if(b == 0){
// Testing a < duz before the increment keeps Remove's count duz - a at zero or more; with duz 40
// and a 2, a becomes 3 and Remove(3, 37) keeps the first three characters.
if(a < duz){
if(uspeh==1){ 
if (us == 1)
{
a++;
gg = prica.Remove(a,duz-a);
b = 1;
// StartCoroutine runs ro up to its first yield at once, so this wait uses the o picked for the
// previous character; the first wait uses o's starting value.
StartCoroutine(ro ());
audio.Play(); o = Random.Range (0.02f,0.09f);
}
}
}
}
// Below level 16 this overwrites gg every frame with the full text, skipping the typing.
if(uspeh==2){ if(ni<16){gg = prica + "    Repeat mission!!! ";}}

}

public IEnumerator ro () {
	yield return new WaitForSeconds(o);
	b = 0;
	audio.Stop();
	}

public void OnGUI () {

GUI.skin = skin;	
// At 1080 pixels high the font is 60; the label covers the middle 80 percent of the width,
// starting a quarter of the way down.
skin.label.fontSize = Screen.height/18;
GUI.Label (new Rect(Screen.width/10,(Screen.height/4),8*Screen.width/10,Screen.height/2),gg);
}
}
