/*
 * Fires a projectile from a joystick and draws an overheating meter plus health bars over visible
 * ships. OnGUI reads the joystick, sets gm while it is deflected and updates usijanje. Update
 * spawns metak when gm is 1 and a is 0, and fr clears b and then a after timed delays to rearm.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class top : MonoBehaviour {
	public Transform metak;
	public Transform puska;
	public Transform puska1;
	public Transform puska2;
	public Transform puska3;
	public Transform eksp;
	public Transform voda;
	public float power=25.0f;
	public int radius=12;
	public float frek=0.3f;
	public float ispala=0.1f;
	public int a=0;
	public int b=0;
	public float zivot=100f;
	public Transform ek;
	public Transform ek1;
	public Transform ek2;
	public Transform ekek;
	public Texture tex;
	public Transform more;
	private float vrea=0;
	private float vreb=0;
	private float usia=0;
	private float usib=0;
	private Vector3 voda1;
	public int pogodak=0;
	public int amou=50;
	public int gm=0;
	public Texture krst;
	public Joystick pucka;
	public float xx=0;
	public float yy=0;
	public GUISkin s1;
	public LayerMask mask;
	public float usijanje=20;
	public virtual void brojac(){
	pogodak++;	
	}
	public virtual void Start () {
		a=0;
		b=0;
		Screen.lockCursor=true;
		vrea=Time.time;
		vreb=Time.time;
		
		}
	public virtual void Update () {
		// a blocks further shots until fr clears it, so with the defaults a shot leaves every 0.1
		// + 0.3 = 0.4 seconds while the joystick is held.
		if (gm==1&&a==0) {a=1;b=1;Instantiate(metak,puska.position,puska.rotation);StartCoroutine(fr());}
		}
	public virtual void vreme(){
	vrea=Time.time;
	vreb=Time.time;
	a=0;
		}	
	public virtual IEnumerator udar(){
		zivot-=10;
		Instantiate(ekek,ek.position,ek.rotation);
		yield return new WaitForSeconds(0.2f);
		Instantiate(ekek,ek1.position,ek1.rotation);
		yield return new WaitForSeconds(0.4f);
		Instantiate(ekek,ek2.position,ek2.rotation);
		}
	public virtual void OnGUI () {
		xx=pucka.position.x;
		yy=pucka.position.y;		
		GUI.skin=s1;
		if(GameObject.FindGameObjectWithTag("brod")) {
		var brodovi=GameObject.FindGameObjectsWithTag("brod");
		 foreach (GameObject g  in brodovi) {
		int zivotBroda=g.GetComponent<NewBehaviourScript52>().zivot;
		var pos=this.camera.WorldToScreenPoint(g.transform.position); 
                if(g.renderer.isVisible){
		// The width uses integer arithmetic: zivot 100 on a 1220-pixel screen gives 122000/6100 =
		// 20 pixels. Screen y is flipped because GUI coordinates count down from the top.
		GUI.DrawTexture (new Rect(pos.x+Screen.width/40,Screen.height-pos.y-Screen.height/30,zivotBroda*Screen.width/6100,Screen.height/150), tex);
                }}
		} 
		GUI.DrawTexture (new Rect(Screen.width/5,22*Screen.height/24,usijanje*Screen.width/60,Screen.height/50), tex);
		GUI.DrawTexture (new Rect(Screen.width/5-Screen.height/15,22*Screen.height/24-Screen.height/35,Screen.height/15,Screen.height/15), krst);
		if (pucka.position.x>0.01f||pucka.position.x<-0.01f||pucka.position.y>0.01f||pucka.position.y<-0.01f) {gm=1;
			usia=usijanje; vrea=Time.time;
			// While firing, usijanje falls one unit per second from usib, the value held when
			// firing began, so usib 10 reads 6 after 4 seconds. It stops updating once it drops
			// below 0.
			if (usijanje>=0)usijanje=usib+(vreb-Time.time);}
			else {gm=0;
			usib=usijanje;vreb=Time.time;
			// After release it regrows from usia, the last firing value, at one unit per second
			// and stops updating once it reaches 10.
			if (usijanje<10)usijanje=usia+Time.time-vrea;
		}
	
	}
	public virtual IEnumerator ff () {
		yield return new WaitForSeconds(0.6f);
		Application.LoadLevel("pocetak");
			}
	public virtual IEnumerator ll () {
			
			yield return new WaitForSeconds(0.27f);
			// Spawns voda at voda1 with the prefab's own rotation.
			Instantiate(voda,voda1,voda.rotation);
			
			
			}
		
	public virtual IEnumerator fr(){
			
			audio.Play();
			yield return new WaitForSeconds(ispala);
			b=0;
			yield return new WaitForSeconds(frek);
			a=0;
			audio.Stop();	
		
		}		
}
