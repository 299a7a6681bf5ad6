/*
 * Moves forward at brz and, while the left button is held over a kamila object within 100 units
 * along the camera ray, sends it skok.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript29 : MonoBehaviour {
	public float brz=5;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		transform.Translate(0,0,brz*Time.deltaTime);
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition); 
           RaycastHit hit = new RaycastHit(); 
           if(Physics.Raycast (ray, out hit, 100.0f))
           { 
               if(Input.GetMouseButton(0) && hit.transform.tag=="kamila")
               hit.transform.SendMessage("skok"); 
           } 
	}
	
	
	/// <summary>
	/// Plays the jump, then after 0.7 seconds blends back to run at triple speed with brz 4.9.
	/// </summary>
	public IEnumerator skok () {
		 animation.Play ("skok");
           yield return new WaitForSeconds(0.7f);
		   animation.CrossFade("run");
		      animation["run"].speed = 3; 
			  brz=4.9f;
		}
	
}
