/*
 * Fires metak from a joystick-controlled gun and keeps an overheating meter. OnGUI draws the meter
 * and sets gm while the joystick is deflected past 0.01. Update then fires whenever a is 0, and fr
 * resets a after ispala plus frek seconds. vreme restarts both heat timers and rearms at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class toptenk : MonoBehaviour {
	public Transform metak;
	public Transform puska;
	public Transform puska1;
	public Transform puska2;
	public Transform eksp;
	public Transform voda;
	public Transform kupola;
	public Transform cev;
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
	public Transform vatr;
	public Joystick pucka;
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
		// Setting a before the shot keeps later frames from firing again until fr finishes.
		if (gm==1&&a==0) {a=1;b=1;Instantiate(metak,puska.position,puska.rotation);StartCoroutine(fr());}
		}
	public virtual void vreme(){
	vrea=Time.time;
	vreb=Time.time;
	// Clearing a here rearms immediately, even while fr is still waiting.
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
			GUI.skin=s1;
		
		GUI.DrawTexture (new Rect(Screen.width/5,22*Screen.height/24,usijanje*Screen.width/60,Screen.height/50), tex);
		GUI.DrawTexture (new Rect(Screen.width/5-Screen.height/15,22*Screen.height/24-Screen.height/35,Screen.height/15,Screen.height/15), krst);
	
		if (pucka.position.x>0.01f||pucka.position.y>0.01f||pucka.position.x<-0.01f||pucka.position.y<-0.01f) {gm=1;
			usia=usijanje; vrea=Time.time;
			// vreb holds the last idle time, so usijanje falls one unit per second of firing: usib
			// 8 reads 5 after 3 seconds.
			if (usijanje>=0)usijanje=usib+(vreb-Time.time);}
			else {gm=0;
			usib=usijanje;vreb=Time.time;
			// The refill stops updating at 10, below the starting value of 20.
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
