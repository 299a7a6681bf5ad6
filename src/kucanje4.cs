/*
 * Types out the briefing for the level saved under "nivo5", adding one character per step and
 * playing the attached sound while each step lasts. Start stores 1 for missing "uspeh" and "nivo5"
 * values, then waits one second before setting us. Update chooses the text again every frame and
 * advances the reveal whenever b is 0, a is below duz, uspeh is 1 and us is 1. ro ends each step
 * by clearing b and stopping the sound; OnGUI shows gg.
 */
using UnityEngine;
using System.Collections;

public class kucanje4 : MonoBehaviour
{
public string prica;
public int duz;
/// <summary>
/// 0 during the first second, which keeps Update from typing before the pause ends.
/// </summary>
private int us;
/// <summary>
/// Number of characters already in gg; nothing here resets it.
/// </summary>
public int a;
public int b;
public int ni;
/// <summary>
/// Copied from PlayerPrefs once; 2 switches Update from typing to showing the full text with a
/// repeat notice.
/// </summary>
private int uspeh = 1;
public GUISkin skin;
/// <summary>
/// Length of the current step in seconds, redrawn at random after each character.
/// </summary>
public float o;
public string gg;
public int broj;
public IEnumerator Start () {
// 0 means the key was never saved, so 1 is stored as the starting value.
if(PlayerPrefs.GetInt("uspeh")==0)
{
PlayerPrefs.SetInt("uspeh",1);
}
uspeh = PlayerPrefs.GetInt("uspeh");
if(PlayerPrefs.GetInt("nivo5")==0)
{PlayerPrefs.SetInt("nivo5",1);}
ni = PlayerPrefs.GetInt("nivo5");
if (ni==1) 
{prica = " It is a fine day in the middle of the Pacific, and our battle ship is on course... but... what's that on the horizon? WE'VE BEEN SPOTTED! Full speed ahead! We will not turn back! ";}	
if (ni==2) 
{prica = " The water may be calm, but we've been informed that we should beware of the Kamikaze attacks! ";}
if (ni==3) 
{prica = " They're sending out ships as well to cut us off, but we won't give up! ";}
if (ni==4) 
{prica = " Torpedos! They're attacking with torpedos! Another ship informed us just before they were blown to bits! Be sure to shoot them before they reach us! ";}
if (ni==5) 
{prica = " Keep it up soldier, keep it up! Kamikaze, torpedos, battleships... only you can fight it! ";}
if (ni==6) 
{prica = " More torpedos... We're afraid they might break the rule of war that prohibits them to shoot a torpedo at unarmed ships. We must destroy them at once! ";}
if (ni==7) 
{prica = " Your last day on the ship, before we procure you a plane. Hope you'll have a calm day... although we could expect some enemy ships... and torpedos and... oh, who am I kidding, go reck them. ";}
if (ni==8) 
{prica = " You're getting a brand new Tiger-cat airplane. Ehh... I must say I envy you, it's quite a beauty! Now go and try it out. ";}			//8.mission
if (ni==9) 
{prica = " Excellent shooting, as usual. The end of the war is near! ";}
if (ni==10) 
{prica = " Guard us from the air soldier! We believe in you. ";}
if (ni==11) 
{prica = " What are you waiting for?! Can't you see them on the horizon? Get in your plane and destroy them! ";}
if (ni==12) 
{prica = " That's the stuff! Go show them what you're made of! ";}
if (ni==13) 
{prica = " The end is near, guard us a bit more, we'll be able to finish it soon! ";}
if (ni==14) 
{prica = " Wake up soldier! They're trying to take us by surprise in the middle of the night! We need you in the plane RIGHT NOW!. ";}
if (ni==15) 
{prica = " This is the most important moment of our lives: The final battle! The end! Go out and clear them all! ";}
if (ni>15) 
{prica = "SURVIVAL MODE (so much for the happy end) *";}
// Each step reveals one character, so the number of steps equals this length and longer briefings
// take longer to type.
duz = prica.Length;


yield return new WaitForSeconds(1);
us = 1;
yield return null;
}

public void Update () {
// Reading the key each frame lets a level stored elsewhere replace the text; a is not reset, so
// typing continues from the same position.
ni = PlayerPrefs.GetInt("nivo5");
if (ni==1) 
{prica = " It is a fine day in the middle of the Pacific, and our battle ship is on course... but... what's that on the horizon? WE'VE BEEN SPOTTED! Full speed ahead! We will not turn back! ";}	
if (ni==2) 
{prica = " The water may be calm, but we've been informed that we should beware of the Kamikaze attacks! ";}
if (ni==3) 
{prica = " They're sending out ships as well to cut us off, but we won't give up! ";}
if (ni==4) 
{prica = " Torpedos! They're attacking with torpedos! Another ship informed us just before they were blown to bits! Be sure to shoot them before they reach us! ";}
if (ni==5) 
{prica = " Keep it up soldier, keep it up! Kamikaze, torpedos, battleships... only you can fight it! ";}
if (ni==6) 
{prica = " More torpedos... We're afraid they might break the rule of war that prohibits them to shoot a torpedo at unarmed ships. We must destroy them at once! ";}
if (ni==7) 
{prica = " Your last day on the ship, before we procure you a plane. Hope you'll have a calm day... although we could expect some enemy ships... and torpedos and... oh, who am I kidding, go reck them. ";}
if (ni==8) 
{prica = " You're getting a brand new Tiger-cat airplane. Ehh... I must say I envy you, it's quite a beauty! Now go and try it out. ";}
if (ni==9) 
{prica = " Excellent shooting, as usual. The end of the war is near! ";}
if (ni==10) 
{prica = " Guard us from the air soldier! We believe in you. ";}
if (ni==11) 
{prica = " What are you waiting for?! Can't you see them on the horizon? Get in your plane and destroy them! ";}
if (ni==12) 
{prica = " That's the stuff! Go show them what you're made of! ";}
if (ni==13) 
{prica = " The end is near, guard us a bit more, we'll be able to finish it soon! ";}
if (ni==14) 
{prica = " Wake up soldier! They're trying to take us by surprise in the middle of the night! We need you in the plane RIGHT NOW!. ";}
if (ni==15) 
{prica = " This is the most important moment of our lives: The final battle! The end! Go out and clear them all! ";}
if (ni>15) 
{prica = "SURVIVAL MODE (so much for the happy end) *";}
duz = prica.Length;
if(b == 0){
if(a < duz){
if(uspeh==1){
if (us == 1)
{
a++;
// Remove drops everything from index a onward, keeping the first a characters, e.g. Remove(10, 80)
// on a 90-character text keeps ten.
gg = prica.Remove(a,duz-a);
b = 1;
// ro runs up to its wait immediately, so it waits the o from the previous step; the o set just
// below applies to the next one.
StartCoroutine(ro ());
audio.Play(); o = Random.Range (0.02f,0.09f);
}
}
}
}
// No level check here, so the survival text also gets the repeat notice.
if(uspeh==2){gg = prica + "    Repeat mission!!! ";}

}

public IEnumerator ro () {
	yield return new WaitForSeconds(o);
	b = 0;
	audio.Stop();
	}

public void OnGUI () {

GUI.skin = skin;	
// The font tracks screen height, e.g. 1080 / 18 = 60, inside a label covering 80 percent of the
// width and half the height.
skin.label.fontSize = Screen.height/18;
GUI.Label (new Rect(Screen.width/10,(Screen.height/4),8*Screen.width/10,Screen.height/2),gg);
}
}
