// A simple FPS counter.
// Attach it to a GUIText component for convienience.
using UnityEngine;

[RequireComponent(typeof(GUIText))]
[System.Serializable]
public class f : MonoBehaviour {
	
	public float updateInterval = 0.5f;
	public Material mat;
	public int a=0;
	private float accum = 0.0F; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	
	public void Start() {
		if( !GetComponent<GUIText>() ) {
			print( "FramesPerSecond needs a GUIText component!" );
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	public void Update() {
		timeleft -= Time.deltaTime;
		// Each frame adds its own rate: at timeScale 1, a 0.02 s frame adds 50, so accum/frames is
		// the interval's mean FPS.
		accum += Time.timeScale/Time.deltaTime;
		frames++;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 ) {
			
			if(a==0){
			guiText.text = "" + (accum/frames).ToString("f2");
			}
		
			// Mode 1 switches material and drops to quality level 0 once the mean falls below 16.
			if(a==1&&accum/frames<16){
				
				GetComponent<Renderer>().material = mat;
				QualitySettings.SetQualityLevel(0, true);
			}
			
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
