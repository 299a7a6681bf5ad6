/*
 * Snaps the object 5 units above the ground below it after a 0.1-second wait and tilts it to the
 * surface normal. It then eases its box collider's centre toward viscoll, and while it sits below
 * visk it signals the player every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spustanje : MonoBehaviour {
	public float visk=-200;
	public GameObject pl;
	public int a=0;
	public float viscoll=1.65f;
	// Use this for initialization
	public virtual IEnumerator Start () {
		pl=GameObject.FindGameObjectWithTag("Player");
		yield return new WaitForSeconds(0.1f);
		RaycastHit hit;
		if (Physics.Raycast (this.transform.position, -Vector3.up, out hit)) {
			float h=hit.point.y+5;
			this.transform.position= new Vector3(this.transform.position.x,h,this.transform.position.z);
			this.transform.rotation=Quaternion.FromToRotation(Vector3.up, hit.normal);
			a=1;
		}	
	}
	
	// Update is called once per frame
		public  virtual void Update () {
	


		
		if (this.transform.position.y < visk) pl.SendMessage("udar",20);
		
		if (a == 1) {
			BoxCollider box=this.GetComponent<BoxCollider> ();
			float u= Mathf.Lerp(box.center.y, viscoll , 0.94f * Time.deltaTime);
			box.center= new Vector3(box.center.x,u,box.center.z);
			// A new rr starts on every frame while a is 1, so the easing stops 4.5 seconds after
			// the first rr sets a to 2.
			StartCoroutine_Auto(rr());
		}
	}
	public virtual IEnumerator rr () {
		
		yield return new WaitForSeconds(4.5f);
		a=2;
		}
}
