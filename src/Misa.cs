/*
 * Moves forward while the right mouse button is held, fires a metak on each left click, and each
 * frame sends kraj to every zabica object closer than 24 units, spawning exp at it.
 */
using UnityEngine;
[System.Serializable]
public class Misa : MonoBehaviour {
	
	public float brz=3;
	public Transform exp;
	public Transform metak;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		 if(Input.GetMouseButton(1))
       	 {
         	transform.Translate(0, 0, Time.deltaTime*brz);
		 }
		 
		 GameObject[] lbl=GameObject.FindGameObjectsWithTag("zabica");
		 foreach(GameObject s in lbl){
		 if((transform.position-s.transform.position).magnitude<24){
			 s.SendMessage("kraj");
		 Instantiate(exp,s.transform.position, s.transform.rotation);
		
		 }
		 }
		 
		 if(Input.GetMouseButtonDown(0))
		 Instantiate(metak, transform.position, transform.rotation);
		
	}
}
