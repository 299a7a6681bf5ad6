/*
 * Switches between two views with a single on-screen button. OnGUI flips b between 0 and 1, and
 * Update reacts to the change. When b becomes 1 and a is 0 it starts mitr, and when b becomes 0
 * and a is 1 it starts tenk. Both coroutines wait one second, then ease top and camer to identity
 * rotation over about a second. mitr first does the same for mitraljez and then mitraljez1.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript50 : MonoBehaviour {

	public Transform mitraljez;
	public Transform camer;
	
	public Transform top;
	public Transform mitraljez1;
	
	public int a=0;
	public int b=0;
	private int b1=0;
	public GUISkin skin;
	
	public void Start () {
	
	}
	
	/// <summary>
	/// Update starts mitr or tenk once each time the button toggles b; b1 holds the b last seen.
	/// </summary>
	public void Update () {
	
		if(b==b1)return;
		b1=b;
		if(b==1){
		
		if (a==0)StartCoroutine(mitr());
		}
		else if (a==1)StartCoroutine(tenk());
	
	}
	public IEnumerator mitr () {
		yield return new WaitForSeconds (1);
		
		// Only the current x angle is kept. The lerp starts from that pitch with zero yaw and
		// roll, so any other yaw or roll snaps away on the first frame.
		float tmx=mitraljez.localEulerAngles.x;
		Quaternion rot1015 = Quaternion.Euler(0, 0, 0);
		float t;
		// t grows by frame time, so each sweep lasts about one second. The loop exits before t
		// reaches 1, so the last rotation set is just short of identity.
		for (t = 0.0f; t < 1.0f; t += Time.deltaTime){
		mitraljez.localRotation = Quaternion.Lerp(Quaternion.Euler(tmx, 0, 0), rot1015, t);
		yield return null;
		}
		tmx=mitraljez1.localEulerAngles.x;
		rot1015 = Quaternion.Euler(0, 0, 0);
		for (t = 0.0f; t < 1.0f; t += Time.deltaTime){
		mitraljez1.localRotation = Quaternion.Lerp(Quaternion.Euler(tmx, 0, 0), rot1015, t);
		yield return null;
		}
		
		float tmx1=top.localEulerAngles.x;
		float camx=camer.localEulerAngles.x;
		
		t=0.0f;
		Quaternion rot10 = Quaternion.Euler(0, 0, 0);
		for (t = 0.0f; t < 1.0f; t += Time.deltaTime){
		// top starts from yaw -90 and camer from yaw 90 whatever their current yaw is, and both
		// end near identity.
		top.localRotation = Quaternion.Lerp(Quaternion.Euler(tmx1, -90, 0), rot10, t);
		camer.localRotation = Quaternion.Lerp(Quaternion.Euler(camx, 90, 0), rot10, t);
		yield return null;
		}
		
	}
	
public IEnumerator tenk () {
		yield return new WaitForSeconds(1);
		
		float tmx1=top.localEulerAngles.x;
		float camx=camer.localEulerAngles.x;
		
		float t=0.0f;
		Quaternion rot10 = Quaternion.Euler(0, 0, 0);
		for (t = 0.0f; t < 1.0f; t += Time.deltaTime){
		top.localRotation = Quaternion.Lerp(Quaternion.Euler(tmx1, -90, 0), rot10, t);
		camer.localRotation = Quaternion.Lerp(Quaternion.Euler(camx, 90, 0), rot10, t);
		yield return null;
		}
		
	}
	
	public void OnGUI () {
	
		GUI.skin=skin;
		// Both buttons share one square rect a tenth of the screen wide. On 1920x1080 it sits at x
		// 66 and y 528 with size 192. Only the button matching b is drawn, so it works as one
		// toggle styled top or tenk.
		if(b==0 && GUI.Button (new Rect (1*Screen.width /29 ,4.4F*Screen.height /9,Screen.width /10,Screen.width /10), "" , "top"))b=1;
		if(b==1 && GUI.Button (new Rect (1*Screen.width /29 ,4.4F*Screen.height /9,Screen.width /10,Screen.width /10), "" , "tenk"))b=0;
	}
}
