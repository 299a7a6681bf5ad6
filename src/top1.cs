/*
 * Fires metak from puska while the joystick is deflected and draws an overheating bar. OnGUI sets
 * gm from the joystick and updates usijanje, Update fires when gm is 1 and a is 0, and fr clears b
 * after ispala and then a after frek to rearm.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class top1 : MonoBehaviour {
	public Transform metak;
	public Transform puska;
	public Transform puska1;
	public Transform puska2;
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
	public Texture krst;
	public Transform more;
	private float vrea=0;
	private float vreb=0;
	private float usia=0;
	private float usib=0;
	public int pogodak=0;
	public int amou=50;
	public int gm=0;
	public Joystick pucka;
	public float pucdalj=2500f;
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
		if (gm==1&&a==0) {a=1;b=1;Instantiate(metak,puska.position,puska.rotation);StartCoroutine(fr());}
		}
	public virtual IEnumerator udar(){
		zivot-=10;
		// The three effects appear at ek, ek1 and ek2 at 0, 0.2 and 0.6 seconds.
		Instantiate(ekek,ek.position,ek.rotation);
		yield return new WaitForSeconds(0.2f);
		Instantiate(ekek,ek1.position,ek1.rotation);
		yield return new WaitForSeconds(0.4f);
		Instantiate(ekek,ek2.position,ek2.rotation);
		}
	public virtual void OnGUI () {
		GUI.skin=s1;
		
		// Bar width scales with usijanje: at 20 on a 1200-pixel screen it is 20*1200/60 = 400
		// pixels.
		GUI.DrawTexture (new Rect(Screen.width/5,22*Screen.height/24,usijanje*Screen.width/60,Screen.height/50), tex);
		GUI.DrawTexture (new Rect(Screen.width/5-Screen.height/15,22*Screen.height/24-Screen.height/35,Screen.height/15,Screen.height/15), krst);
	
		if (pucka.position.x>0.01f||pucka.position.x<-0.01f||pucka.position.y>0.01f||pucka.position.y<-0.01f) {gm=1;
			usia=usijanje; vrea=Time.time;
			// Drains one unit per second from usib while firing and stops updating once it falls
			// below 0.
			if (usijanje>=0)usijanje=usib+(vreb-Time.time);}
			else {gm=0;
			usib=usijanje;vreb=Time.time;
			// Refills from usia at one unit per second and stops updating at 10.
			if (usijanje<10)usijanje=usia+Time.time-vrea;
		}
	
	}
	public virtual IEnumerator ff () {
		yield return new WaitForSeconds(0.6f);
		Application.LoadLevel("pocetak");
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
