/*
 * Runs the same typewriter briefing as kucanje for a second set of texts, with the level taken
 * from the saved "nivo2" key with no broj offset and "Bonus level" above 15. Start seeds "uspeh"
 * and "nivo2" with 1 when unset, waits a second and enables typing. Update picks the text each
 * frame and reveals one more character per randomly timed step, with ro ending each step.
 */
using UnityEngine;
using System.Collections;

public class kucanje1 : MonoBehaviour {
public string prica;
public int duz;
public int a;
public int b;
public GUISkin skin;
public float o;
public string gg;
public int broj;
public int ni;
	/// <summary>
	/// The default 1 is replaced in Start by the saved value.
	/// </summary>
	int uspeh = 1;
	int us;
	public IEnumerator Start() {
	
     // A stored 0 reads the same as a missing key, and both become 1.
     if (PlayerPrefs.GetInt("uspeh") ==0)
		PlayerPrefs.SetInt("uspeh",1);
		uspeh = PlayerPrefs.GetInt("uspeh");
	 
	 if (PlayerPrefs.GetInt("nivo2") ==0)
		PlayerPrefs.SetInt("nivo2",1);
		// ni here only lets Start set duz; Update repeats the pick from "nivo2" every frame.
		ni= PlayerPrefs.GetInt("nivo2");
		
		if (ni ==1)
	prica = " The war is continuing in Africa! Romel, the Desert Fox, is leading the attacks and his land forces are frightening "
+" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
	if (ni == 2)	
	prica = " As if the tanks weren't enough, we've recieved information that they are bringing in some aircraft as well! Good luck! ";
	if (ni == 3)	
	prica = " We're expecting more pressure from the sky, keep an eye out. ";
	if (ni == 4)	
	prica = " We have a report that the Desert Fox is sending out a fleet of bombarders our way, and with his tanks roaming around you must be careful! ";
	if (ni == 5)	
	prica = " Attention soldier! If you successfully complete the mission we will provide you with a tank. We believe it will help you go more aggressive. ";
	if (ni == 6)	
	prica = " Excellent work! We will now give you the promised tank, so that you could work on the offencive as well. Carry on soldier. ";
	if (ni == 7)	
	prica = " Great, you are getting closer to taking the Desert Fox down! Keep it up";
	if (ni == 8)	
	prica = " Our scouts tell us that bombarders have been sent our way. You have to stop them ASAP! ";
	if (ni == 9)	
	prica = " Your next task may be particularly challenging, but it must be done at once. We have faith in you.  ";
	if (ni == 10)	
	prica = " Urgent! A couple of german trucks have been spotted not far from where you are stationed. You must destroy them before it's too late! ";
	if (ni == 11)	
	prica = " Good work, old chap! You're really giving the Germans a tough time. Now we will need you to fight in the sky. You will be assigned an aircraft mission tomorrow. ";
	if (ni == 12)	
	prica = " Ha ha, brilliant! Hope you're enjoying the view of the Sahara desert covered with crushed Nazis from your plane! Keep up the good work ";
	if (ni == 13)	
	prica = " Very good, very good, but we're afraid that the Germans are sending the merseshmits to fight you. SHouldn't be too hard for you, right? Carry on. ";
	if (ni == 14)	
	prica = " Listen up soldier, there are reports of a fleet of merseshmits coming your way. Watch out for them. ";
	if (ni == 15)	
	prica = " Attention! Now that youve crippled the Nazi forces in Sahara it's time to give them the killing blow. These are the last Nazi forces in Sahara. We know you are the only one who could do it! ";
	if (ni > 15)	
	prica = "Bonus level";
		
	 // duz must match prica, since Remove(a, duz-a) throws if duz exceeds the text length.
	 duz = prica.Length;
	yield return new WaitForSeconds(1);
	// Only after this one-second pause can Update begin typing.
	us =1;
           
    }
	

	void Update () {
	
        // Reading the level each frame means a change to "nivo2" while this runs switches the
        // text, while a keeps its count.
        ni= PlayerPrefs.GetInt("nivo2");
		
		if (ni ==1)
	prica =" The war is continuing in Africa! Romel, the Desert Fox, is leading the attacks and his land forces are frightening "
+" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
	if (ni == 2)	
	prica = " As if the tanks weren't enough, we've recieved information that they are bringing in some aircraft as well! Good luck! ";
	if (ni == 3)	
	prica = " We're expecting more pressure from the sky, keep an eye out. ";
	if (ni == 4)	
	prica = " We have a report that the Desert Fox is sending out a fleet of bombarders our way, and with his tanks roaming around you must be careful! ";
	if (ni == 5)	
	prica = " Attention soldier! If you successfully complete the mission we will provide you with a tank. We believe it will help you go more aggressive. ";
	if (ni == 6)	
	prica = " Excellent work! We will now give you the promised tank, so that you could work on the offencive as well. Carry on soldier. ";
	if (ni == 7)	
	prica = " Great, you are getting closer to taking the Desert Fox down! Keep it up";
	if (ni == 8)	
	prica = " Our scouts tell us that bombarders have been sent our way. You have to stop them ASAP! ";
	if (ni == 9)	
	prica = " Your next task may be particularly challenging, but it must be done at once. We have faith in you.  ";
	if (ni == 10)	
	prica = " Urgent! A couple of german trucks have been spotted not far from where you are stationed. You must destroy them before it's too late! ";
	if (ni == 11)	
	prica = " Good work, old chap! You're really giving the Germans a tough time. Now we will need you to fight in the sky. You will be assigned an aircraft mission tomorrow. ";
	if (ni == 12)	
	prica = " Ha ha, brilliant! Hope you're enjoying the view of the Sahara desert covered with crushed Nazis from your plane! Keep up the good work ";
	if (ni == 13)	
	prica = " Very good, very good, but we're afraid that the Germans are sending the merseshmits to fight you. SHouldn't be too hard for you, right? Carry on. ";
	if (ni == 14)	
	prica = " Listen up soldier, there are reports of a fleet of merseshmits coming your way. Watch out for them. ";
	if (ni == 15)	
	prica = " Attention! Now that youve crippled the Nazi forces in Sahara it's time to give them the killing blow. These are the last Nazi forces in Sahara. We know you are the only one who could do it! ";
	// Every level above 15 shares this one line.
	if (ni > 15)	
	prica = "Bonus level";
	 duz = prica.Length;
	

	
	
	// b stops a second step from starting before ro clears it; a stops at duz, so the last pass
	// shows the whole text, e.g. a 10-character text takes 10 passes.
	if (b==0 && a< duz&& uspeh == 1 && us == 1)
	{	
		a=a+1;
		gg = prica.Remove(a, duz-a);
	b = 1;
	StartCoroutine(ro ());
	audio.Play();
	// Each character waits 0.04 to 0.17 s; ro already started with the old o, so this value
	// applies to the next character.
	o = Random.Range(0.04f,0.17f); 
	}
	
	// With uspeh 2 the typing condition fails, so the whole briefing and a repeat note replace gg
	// at once.
	if (uspeh == 2)
	gg = prica + "    Repeat mission!!! ";
	}
	
	/// <summary>
	/// Sound plays for the span of each step and stops when the step ends, so it is heard once per
	/// character.
	/// </summary>
	IEnumerator ro () {
		yield return new WaitForSeconds(o);
	b = 0;
	audio.Stop();
	}
	void OnGUI() {
	GUI.skin = skin;
	// Text size is height/18 pixels, e.g. a 1080 px screen gives 60.
	skin.label.fontSize = Screen.height/18;
	GUI.Label (new Rect (Screen.width/10, Screen.height/4, 8*Screen.width/10, Screen.height/2), gg);
		}
}
