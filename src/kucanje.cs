/*
 * Shows a mission briefing with a typewriter effect, picked by level ni, the saved "nivo" plus
 * broj. Start seeds "uspeh" and "nivo" with 1 when unset, waits a second, then sets us to allow
 * typing. Update picks the text again each frame and reveals one more character per randomly timed
 * step, and ro ends each step by clearing b and stopping the sound.
 */
using UnityEngine;
using System.Collections;

public class kucanje : MonoBehaviour {
public string prica;
public int duz;
public int a;
public int b;
public GUISkin skin;
public float o;
public string gg;
public int broj;
public int ni;
public string[] pric;
	int uspeh = 1;
	int us;
	public int cc;
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the one-second wait below only delays
	/// typing and blocks nothing.
	/// </summary>
	public IEnumerator Start() {
	
     // GetInt gives 0 for a missing key, so 0 counts as unset and is stored as 1.
     if (PlayerPrefs.GetInt("uspeh") ==0)
		PlayerPrefs.SetInt("uspeh",1);
		uspeh = PlayerPrefs.GetInt("uspeh");
	 
	 if (PlayerPrefs.GetInt("nivo") ==0)
		PlayerPrefs.SetInt("nivo",1);
		// broj shifts the level, e.g. saved nivo 3 with broj 1 selects the level-4 text.
		ni= PlayerPrefs.GetInt("nivo")+broj;
		
		if (ni ==1)
	prica =" Your first mission! Destroy the enemy aircraft that are attacking England. They must not reach shore! . Music by Echo Lane, Icon by Sam Rivers"
+" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
	if (ni == 2)	
	prica = " Urgent ! The enemy employed Junkers Ju 87, type Sturzkampfflugzeug to fight you. They will go for our radars! Show them no mercy! ";
	if (ni == 3)	
	prica = " The Nazis are redirecting even more of their aircraft forces towards you. Good job! Keep the defence strong! ";
	if (ni == 4)	
	prica = " We have information that the enemy is sending even the navy our way! If is so we need you more than ever! ";
	if (ni == 5)	
	prica = "  Good job soldier! You were victorious at the castline defences, but now we need your excellent shooting skills elswhere. We are now sending you on an airplane mission. The instructions are the same. Good luck!";
	if (ni == 6)	
	prica = " Help! teh Junkers Ju 87 are back! No one else can get close to them! We believe yor're up for the task. ";
	if (ni == 7)	
	prica = "  So far so good! By making yourself a high priority mark to the German military, you are making them pull some of their forces away from other battlefields so we can defend! This means more danger for you. We have faith!";
	if (ni == 8)	
	prica = "  Beware! The enemy has employed Messercschmits bf 109 that will try to hunt you down. Don't give up!";
	if (ni == 9)	
	prica = "  Outstanding shooting soldier! You've won your battles but we still have a war to win. Discouraged by your performance, the Nazis are once again redirecting their forces to our shores! We need you at coastline defences!";
	if (ni == 10)	
	prica = "  The German military is obssessed with bringing you down! This may be your hardest mission yet!";
	if (ni == 11)	
	prica = "  Your country is proud of you! But we have disturbing information that a German warship has been sent your way. They will never win! Show them that. Bruttaly!";
	if (ni == 12)	
	prica = "  Ha, ha, you showed them good! Now we need you back in the skyes.Shouldn't be too hard if you catch them of guard.";
	if (ni == 13)	
	prica = "  They were onto us! We believe your next mission will be more difficult than we would expect, be careful!";
	if (ni == 14)	
	prica = " Attention soldier! We have just now gained intelligence about an offencive operation that will take place tonight! We are not sure what you may encounter, but we know it must be stopped at all cost!";
	if (ni == 15)	
	prica = " Amazing work soldier! After such great performance in counter-offencive operations, it is time to switch from defence to offence! ";
	// Random.Range with ints excludes the upper bound, so cc is 0 to 4; cc is set only here.
	if (ni > 15)	{
	cc = Random.Range(0,5);
	prica = "SURVIVLE MOD !!!  ";
	}
		
		
	 duz = prica.Length;
	yield return new WaitForSeconds(1);
	// us stays 0 until this point, which holds back typing in Update for the first second.
	us =1;
           
    }
	

	void Update () {
	
        // Text is chosen again every frame from the current saved level, so this copy, not
        // Start's, is the one typed; for level 1 its wording differs slightly from Start's.
        ni= PlayerPrefs.GetInt("nivo")+broj;
		
		if (ni ==1)
	prica =" Your first mission! Destroy the enemy aircraft that are attacking England. They must not reach shore!"
+"Music by Echo Lane, Icon by Sam Rivers "
+" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
	if (ni == 2)	
	prica = " Urgent ! The enemy employed Junkers Ju 87, type Sturzkampfflugzeug to fight you. They will go for our radars! Show them no mercy! ";
	if (ni == 3)	
	prica = " The Nazis are redirecting even more of their aircraft forces towards you. Good job! Keep the defence strong! ";
	if (ni == 4)	
	prica = " We have information that the enemy is sending even the navy our way! If is so we need you more than ever! ";
	if (ni == 5)	
	prica = "  Good job soldier! You were victorious at the castline defences, but now we need your excellent shooting skills elswhere. We are now sending you on an airplane mission. The instructions are the same. Good luck!";
	if (ni == 6)	
	prica = " Help! teh Junkers Ju 87 are back! No one else can get close to them! We believe yor're up for the task. ";
	if (ni == 7)	
	prica = "  So far so good! By making yourself a high priority mark to the German military, you are making them pull some of their forces away from other battlefields so we can defend! This means more danger for you. We have faith!";
	if (ni == 8)	
	prica = "  Beware! The enemy has employed Messercschmits bf 109 that will try to hunt you down. Don't give up!";
	if (ni == 9)	
	prica = "  Outstanding shooting soldier! You've won your battles but we still have a war to win. Discouraged by your performance, the Nazis are once again redirecting their forces to our shores! We need you at coastline defences!";
	if (ni == 10)	
	prica = "  The German military is obssessed with bringing you down! This may be your hardest mission yet!";
	if (ni == 11)	
	prica = "  Your country is proud of you! But we have disturbing information that a German warship has been sent your way. They will never win! Show them that. Bruttaly!";
	if (ni == 12)	
	prica = "  Ha, ha, you showed them good! Now we need you back in the skyes.Shouldn't be too hard if you catch them of guard.";
	if (ni == 13)	
	prica = "  They were onto us! We believe your next mission will be more difficult than we would expect, be careful!";
	if (ni == 14)	
	prica = " Attention soldier! We have just now gained intelligence about an offencive operation that will take place tonight! We are not sure what you may encounter, but we know it must be stopped at all cost!";
	if (ni == 15)	
	prica = " Amazing work soldier! After such great performance in counter-offencive operations, it is time to switch from defence to offence! ";
	if (ni > 15)	{
	prica = "SURVIVLE MOD !!!  ";
	}

	 duz = prica.Length;
	

	
	
	// One character per pass: Remove keeps the first a characters, e.g. for "abc" a=1 yields "a"
	// and a=3 yields "abc" with nothing removed; b stays 1 until ro finishes, spacing the
	// characters.
	if (b==0 && a< duz && uspeh == 1 && us == 1)
	{	
		a=a+1;
		gg = prica.Remove(a, duz-a);
	b = 1;
	StartCoroutine(ro ());
	audio.Play();
	// StartCoroutine runs ro up to its first yield at once, so ro waits on the previous o and this
	// new value times the next character.
	o = Random.Range(0.04f,0.17f); 
	}
	
	// uspeh is read only in Start; at 2 typing never starts and the full text with a repeat note
	// is shown every frame.
	if (uspeh == 2)
	gg = prica + "    Repeat mission!!! ";
	}
	
	/// <summary>
	/// The sound plays only during each character's delay and stops when it ends.
	/// </summary>
	IEnumerator ro () {
		yield return new WaitForSeconds(o);
	b = 0;
	audio.Stop();
	}
	void OnGUI() {
	GUI.skin = skin;
	// Font size follows screen height, e.g. 720 px gives 40; the label fills the middle 80% of the
	// width from a quarter of the height down, for half the height.
	skin.label.fontSize = Screen.height/18;
	GUI.Label (new Rect (Screen.width/10, Screen.height/4, 8*Screen.width/10, Screen.height/2), gg);
		}
}
