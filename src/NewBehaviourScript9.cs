/*
 * Moves the object forward at 130 units per second while pitching 30 degrees per second and
 * spinning avion. Each frame it raycasts 20 units ahead. On a hit it destroys itself and spawns
 * vodoskok at the hit point if the hit is tagged voda, or eksploz otherwise.
 */
using UnityEngine;

public class NewBehaviourScript9 : MonoBehaviour {

	public Transform vodoskok;
	public Transform eksploz;
	public Transform avion;
	
	public void Start () {
	
	}
	
	public void Update () {
	
		transform.Translate(0,+0,130*Time.deltaTime);
		transform.Rotate(30*Time.deltaTime,0,0);
		
		if(avion)avion.Rotate(0,0,220*Time.deltaTime);
		
	
	RaycastHit hit;
	Ray ray = new Ray (this.transform.position, this.transform.forward);
 
	if( Physics.Raycast (ray, out hit, 20) ){
	
		if(hit.transform.tag=="voda")
		{
			Destroy(this.gameObject);
			// Instantiate still runs after Destroy because destruction is deferred to the end of
			// the frame.
			Instantiate (vodoskok , hit.point, Quaternion.identity);
		}
		
		else
		{
			Destroy(this.gameObject);
			Instantiate (eksploz , hit.point, Quaternion.identity);
		}
		
	}
	}
}
