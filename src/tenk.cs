/*
 * Drives a tank from joystick input each frame. Vertical deflection picks forward, reverse or
 * stop, horizontal deflection yaws the hull, and moving turns on exhaust particles and track
 * scrolling. Speed is zero while any object tagged avion exists. udar subtracts health and, at
 * zero or below, slows time and loads the pocetak scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tenk : MonoBehaviour {
	public float brz=14f;
	public Transform dim;
	public Transform dim1;
	public GameObject gusenice;
	public Joystick rotateJoystick;
	public float offset=0.1f;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	public GameObject kupola;
	public GameObject camcup;
	public GameObject cam;
	public int g=0;
	public int a=0;
	public int zivot=20;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
		public  virtual void Update () {


		if( GameObject.FindGameObjectWithTag("avion"))	brz=0; else
		brz=60;	
		// Joystick y above 0.2 gives 1, below -0.2 gives -1, and anything in between gives 0.
		if (rotateJoystick.position.y>=-0.2f) a=0;else a=-1;
		if (rotateJoystick.position.y>0.2f) a=1;

		
		var rotationVector= rotateJoystick.position;
		rotationVector.x *= rotationSpeed.x;
		rotationVector.y *= rotationSpeed.y;
		
		rotationVector *= Time.deltaTime;
		if (((Input.GetMouseButton(1) && Application.platform != RuntimePlatform.Android) || a!=0) && g==0)
		{
			// Off Android the direction is forced to 1, so the mouse button only drives forward.
			if (Application.platform != RuntimePlatform.Android)a=1;
			transform.Translate(0, 0, a*brz * Time.deltaTime); 
				
				dim.particleEmitter.minEmission=60;
				dim.particleEmitter.maxEmission=80;
				if (dim1){
				dim1.particleEmitter.minEmission=60;
				dim1.particleEmitter.maxEmission=80;}
			
				
				// The offset is built from total elapsed time, so the tracks scroll at a steady
				// rate while driving and hold still otherwise.
				gusenice.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, offset * Time.time)); 
				gusenice.renderer.material.SetTextureOffset("_BumpMap", new Vector2(0, offset * Time.time));
				}  
		else  {
				dim.particleEmitter.minEmission=0;
				dim.particleEmitter.maxEmission=0;
				if (dim1){
				dim1.particleEmitter.minEmission=0;
				dim1.particleEmitter.maxEmission=0;}}
			transform.Rotate(0, rotationVector.x, 0, Space.World);
			
			if (g==0){
			
			// Each axis moves a deltaTime fraction of the way toward 0 per frame; at deltaTime
			// 0.02 an angle of 30 becomes 29.4.
			kupola.transform.localEulerAngles = new Vector3(Mathf.Lerp(kupola.transform.localEulerAngles.x, 0, Time.deltaTime),kupola.transform.localEulerAngles.y,kupola.transform.localEulerAngles.z);
			kupola.transform.localEulerAngles = new Vector3(kupola.transform.localEulerAngles.x,Mathf.Lerp(kupola.transform.localEulerAngles.y, 0, Time.deltaTime),kupola.transform.localEulerAngles.z);
			kupola.transform.localEulerAngles = new Vector3(kupola.transform.localEulerAngles.x,kupola.transform.localEulerAngles.y,Mathf.Lerp(kupola.transform.localEulerAngles.z, 0, Time.deltaTime));
			}
			}
	public virtual IEnumerator udar(){
		zivot-=50;
		if (zivot<=0){
			Time.timeScale=0.1f; 
			GameObject.Find("spawn").SendMessage("kraj");
			// WaitForSeconds follows the 0.1 time scale set above, so this waits about 6 real
			// seconds before loading.
			yield return new WaitForSeconds(0.6f);
			Application.LoadLevel("pocetak");}	
		}
	public virtual void brojac(int df){
		
		}
	public virtual void OnGUI(){ 
	} 
}
