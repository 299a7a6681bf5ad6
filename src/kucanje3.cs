/*
 * Shows the briefing for the level saved under "nivo4" by typing it out one character per step
 * with a sound, after a one second pause set up in Start. Start and Update share the gating
 * fields: us opens after the pause, b closes while ro waits o seconds, and a counts the characters
 * already shown. OnGUI only draws gg, so everything visible comes from Update.
 */
using UnityEngine;
using System.Collections;

public class kucanje3 : MonoBehaviour
{
public string prica;
public int duz;
private int us;
public int a;
/// <summary>
/// Set to 1 when a character is shown and back to 0 by ro, so at most one character appears per
/// delay.
/// </summary>
public int b;
public int ni;
/// <summary>
/// Taken from PlayerPrefs in Start and not refreshed; Update types only when it is 1 and appends
/// the repeat notice when it is 2.
/// </summary>
private int uspeh = 1;
public GUISkin skin;
public float o;
public string gg;
public int broj;
public IEnumerator Start () {
if(PlayerPrefs.GetInt("uspeh")==0)
{
PlayerPrefs.SetInt("uspeh",1);
}
uspeh = PlayerPrefs.GetInt("uspeh");
// Stores 1 when the key is missing (read as 0), so ni starts at level 1.
if(PlayerPrefs.GetInt("nivo4")==0)
{PlayerPrefs.SetInt("nivo4",1);}
ni = PlayerPrefs.GetInt("nivo4");
if (ni==1) 
{prica = " Don't let the calm Normandy landscape fool you, bloody battles will take place here. We need your senses sharp! ";}	
if (ni==2) 
{prica = " The enemy has employed brand new planes type Wolf. They are a lot tougher. ";}
if (ni==3) 
{prica = " The good old anti-aircraft gun never fails, right. Keep it up. ";}
if (ni==4) 
{prica = " Keep your eye out for wolves, we have been given reports they might be back. ";}
if (ni==5) 
{prica = " How would you feel about another tank mission? Well, you're getting one... or six rather. Good luck! ";}
if (ni==6) 
{prica = " You're doing great! Stay sharp. ";}
if (ni==7) 
{prica = " Attention soldier. This is serious, you may find yourself surrounded by tanks but you have to keep an eye for bombarders as well. ";}
if (ni==8) 
{prica = " Go do your thing soldier. You know... when you kill them all. ";}			//8.mission
if (ni==9) 
{prica = " Those Nazis will never learn. Teach them another lesson! ";}
if (ni==10) 
{prica = " One more mission and you'll be back in the sky. ";}
if (ni==11) 
{prica = " Ahh, it's a nice day for winning some dogfights. We trust this won't be a difficult mission for you. ";}
if (ni==12) 
{prica = " It's all sky this time. No enemy ground forces have been spotted. ";}
if (ni==13) 
{prica = " Good job! We're very pleased with your flying. Carry on ";}
if (ni==14) 
{prica = " You're doing an amazing job! Soon we'll clear the Europe from the Nazis. But beware, real battles are yet to come! ";}
if (ni==15) 
{prica = " This is it, the final battle for Europe! We can only pray you're ready. ";}
// All levels past 15 use this survival text.
if (ni>15) 
{prica = "SURVIVAL MODE (and you thought 15 was tough)";}
duz = prica.Length;


yield return new WaitForSeconds(1);
us = 1;
yield return null;
}

public void Update () {
// Fetched every frame; the text can change mid-typing while a keeps its count.
ni = PlayerPrefs.GetInt("nivo4");
if (ni==1) 
{prica = " Don't let the calm Normandy landscape fool you, bloody battles will take place here. We need your senses sharp! ";}	
if (ni==2) 
{prica = " The enemy has employed brand new planes type Wolf. They are a lot tougher. ";}
if (ni==3) 
{prica = " The good old anti-aircraft gun never fails, right. Keep it up. ";}
if (ni==4) 
{prica = " Keep your eye out for wolves, we have been given reports they might be back. ";}
if (ni==5) 
{prica = " How would you feel about another tank mission? Well, you're getting one... or six rather. Good luck! ";}
if (ni==6) 
{prica = " You're doing great! Stay sharp. ";}
if (ni==7) 
{prica = " Attention soldier. This is serious, you may find yourself surrounded by tanks but you have to keep an eye for bombarders as well. ";}
if (ni==8) 
{prica = " Go do your thing soldier. You know... when you kill them all. ";}
if (ni==9) 
{prica = " Those Nazis will never learn. Teach them another lesson! ";}
if (ni==10) 
{prica = " One more mission and you'll be back in the sky. ";}
if (ni==11) 
{prica = " Ahh, it's a nice day for winning some dogfights. We trust this won't be a difficult mission for you. ";}
if (ni==12) 
{prica = " It's all sky this time. No enemy ground forces have been spotted. ";}
if (ni==13) 
{prica = " Good job! We're very pleased with your flying. Carry on ";}
if (ni==14) 
{prica = " You're doing an amazing job! Soon we'll clear the Europe from the Nazis. But beware, real battles are yet to come! ";}
if (ni==15) 
{prica = " This is it, the final battle for Europe! We can only pray you're ready. ";}
if (ni>15) 
{prica = "SURVIVAL MODE (and you thought 15 was tough)";}
duz = prica.Length;
if(b == 0){
if(a < duz){
if(uspeh==1){ 
if (us == 1)
{
a++;
// Keeps the first a characters; e.g. with a 5 and duz 30, Remove(5, 25) leaves five.
gg = prica.Remove(a,duz-a);
b = 1;
StartCoroutine(ro ());
// This o is used by the next ro, since the one just started already took the previous value when
// it reached its wait; delays fall between 0.04 and 0.17 seconds.
audio.Play(); o = Random.Range (0.04f,0.17f);
}
}
}
}
// This runs for every level, including survival, and rewrites gg whole each frame.
if(uspeh==2){gg = prica + "    Repeat mission!!! ";}

}

public IEnumerator ro () {
	yield return new WaitForSeconds(o);
	b = 0;
	audio.Stop();
	}

public void OnGUI () {

GUI.skin = skin;	
// Font is one eighteenth of the screen height, e.g. 40 on a 720 pixel screen.
skin.label.fontSize = Screen.height/18;
GUI.Label (new Rect(Screen.width/10,(Screen.height/4),8*Screen.width/10,Screen.height/2),gg);
}
}
