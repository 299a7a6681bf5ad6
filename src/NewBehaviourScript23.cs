/*
 * Checks 20 units ahead each frame against mask; on a hit it removes itself, sends udar 20 to
 * brod, and spawns a splash or explosion, also sending udar 300 to Enemy hits. udari lowers zivoti
 * and plays mtk, and OnGUI draws zivoti as a bar.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript23 : MonoBehaviour {
	public Transform voda;
	public Transform eks;
	public Transform brod;
	public float zivoti=20;
	public Transform dimi;
	public LayerMask mask;
	public Transform raspad1;
	public GUISkin sl;
	public Texture tex;
	public Texture krst;
	public AudioClip mtk;
	// Use this for initialization
	public void Start () {
	
	}
	
	public void Update () {
	RaycastHit  hitInfo=new RaycastHit();
	Ray downRay=new Ray(transform.position,transform.forward);
	if(Physics.Raycast(downRay,out hitInfo,20,mask.value)){
		Destroy(gameObject);
		brod.SendMessage("udar",20);
if(hitInfo.transform.tag=="voda")Instantiate(voda, hitInfo.point, voda.rotation);
else if(hitInfo.transform.tag=="Enemy"){Instantiate(eks, hitInfo.point, voda.rotation);
	hitInfo.transform.SendMessage("udar",300);
}
	else Instantiate(eks, hitInfo.point, voda.rotation);
		}
			
			
	}
	public void udari (float df) {
		zivoti=zivoti-df;
		audio.clip=mtk;
		audio.Play();
		if(zivoti<10)dimi.active=true;
		// At zero health the debris spawns and time slows to a fifth of normal speed before
		// removal.
		if(zivoti<=0){
			Instantiate(raspad1,transform.position,transform.rotation);
			Time.timeScale=0.2f;
			Destroy(gameObject);
			brod.SendMessage("udar",20);
		}
	}
public IEnumerator ff() {
yield return new WaitForSeconds(3);
Application.LoadLevel("pocetak");
}


public void OnGUI () {
	GUI.skin = sl;
	// Bar width is zivoti percent of screen width, e.g. 20 on a 1000 px screen gives 200 px.
	GUI.DrawTexture(new Rect(Screen.width/5, 17*Screen.height/20 ,zivoti*Screen.width/100, Screen.height/50), tex);
	GUI.DrawTexture(new Rect(Screen.width/5-Screen.height/15, 17*Screen.height/20-Screen.height/35, Screen.height/15, Screen.height/15), krst);
}

}
