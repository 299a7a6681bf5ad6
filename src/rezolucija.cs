using UnityEngine;
using System.Collections;

/// <summary>
/// Measures frame rate and cuts the screen resolution when it is low, then loads the map after five
/// seconds.
/// </summary>
[RequireComponent(typeof(GUIText))]
public class rezolucija : MonoBehaviour {

public Texture tex;
public float updateInterval = 0.5f;
public Material mat;
public int a;
public int rezx;
public int rezy;
public int rezx1;
public int rezy1;
public int b=10;

private float accum = 0; 
private int frames = 0; 
private float timeleft;
public GUISkin skin;
public IEnumerator Start () {
rezx=Screen.width;
rezy=Screen.height;
	if	( !GetComponent("GUIText") ) {
		print ("FramesPerSecond needs a GUIText component!");
		enabled = false;
		yield break;
	}
timeleft = updateInterval;
yield return new WaitForSeconds(5);
		Application.LoadLevel("mapa");
}

public void Update() {
		// A paused frame (timeScale 0) passes no time, so it is left out of the average.
		if (Time.deltaTime == 0) return;
		timeleft -= Time.deltaTime;
		// Summing timeScale/deltaTime and dividing by frames gives the average frame rate over
		// each interval.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
	
		if( timeleft <= 0.0f ) {
		if(a==0)
		GetComponent<GUIText>().text = (accum/frames).ToString("f2")+"   "+rezx1.ToString("f0");
					
		// b always ends as 6, so a low rate gives 60 percent of the start size, e.g. 1920 by 1080
		// becomes 1152 by 648.
		if(a==0&&(accum/frames)<69)
		{
		b=b-1;
		if(b<6)b=6;
		b=6;
				rezx1 = Mathf.FloorToInt(b*rezx/10);
				rezy1 = Mathf.FloorToInt(b*rezy/10);
					// Resolution changes only while 60 percent stays above half the width minus 10.
					if(rezx/2 - 10<rezx1)
					Screen.SetResolution (rezx1, rezy1, true  );
					
			}
		timeleft = updateInterval;
		accum = 0.0f;
		frames = 0;
	}
}
	public void OnGUI () {
	skin=GUI.skin;
	skin.label.fontSize=Screen.height/10;
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);

// Just after a reset frames is 0, and this average reads 0 until the next frame is counted.
GUI.Label(new Rect(Screen.width/2, Screen.height/3, Screen.width/3, Screen.height/7), (accum/Mathf.Max(frames,1)).ToString("f2"));
GUI.Label(new Rect(Screen.width/2, Screen.height/2, Screen.width/3, Screen.height/7), "fps  "+rezx1.ToString("f0"));
 }
}
