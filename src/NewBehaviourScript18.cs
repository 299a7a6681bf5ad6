/*
 * Moves forward at brz until stopped, takes damage through udar, and on its first drop to zero
 * health awards poen to the player, reports a hit to spawn, then after vremk seconds is destroyed
 * and replaced by raspad. Update restarts riog whenever the previous one has finished, using rigi
 * as the guard.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript18 : MonoBehaviour {
	public float brz=15;
	public int zivot=520;
	public GameObject dim;
	public Transform raspad;
	public int poen=4;
	public int ostecenje=300;
	
	public bool destr=true;
	public GameObject player;
	public GameObject cev;
	public float vis=-38;
	public float vremk;
	private int aa=0;
	private int unisten=0;
	public int slider;
	public Texture tex;
	public Transform brod;
	float xx;
	float yy;
	float zz;
	
	public int rigi;
	// Use this for initialization
	public void Awake () {
		// Initial scale is kept so Update can restore it if it ever shrinks below the starting x.
		xx= transform.localScale.x;
		yy= transform.localScale.y;
		zz= transform.localScale.z;
	}
	public void Start () {
		player= GameObject.FindGameObjectWithTag("Player");
		Vector3 pos = transform.position;
		pos.y=vis;
		transform.position = pos;
	}
	
	// Update is called once per frame
	public void Update () {
		if(rigi==0)
			{
				rigi=1;
				StartCoroutine(riog());
			}
		
		
		if(transform.localScale.x<xx){
			transform.localScale = new Vector3(xx, yy, zz);
			
		}
		if(aa==0)transform.Translate(0, 0,brz*Time.deltaTime);
	}
	
	
 public IEnumerator udar (int riba) {
	 // With destr false any hit halts movement and disables the neprijatelj script on cev.
	 if(destr==false){
		 aa=1;
		 if(cev)cev.GetComponent<neprijatelj>().enabled=false;
	 }
	 zivot=zivot-riba;
	 if(brod)brod.SendMessage("zivo",zivot);
	  // dim turns on once health reaches ostecenje, 300 by default, e.g. 520 minus two 120 hits
	  // leaves 280.
	  if(zivot<=ostecenje)dim.active=true;
	  // unisten marks the kill, so hits during the vremk delay report it and spawn debris no more.
	  if(zivot<=0 && unisten==0){
	 unisten=1;
	 player.SendMessage("brojac",poen);
	GameObject.Find("spawn").SendMessage("pogodak",1);
	yield return new WaitForSeconds(vremk);
	  Destroy(gameObject);
	  Instantiate(raspad,transform.position,transform.rotation);
  }
 }
 
 public IEnumerator riog () {
	 if(rigidbody){
		gameObject.rigidbody.isKinematic=true;
		yield return new WaitForSeconds(0.1f);
		gameObject.rigidbody.isKinematic=false;
	 }
	yield return new WaitForSeconds(1);
		rigi=0;
	
 }
		public void OnGUI () {
 }
}
