/*
 * Turns this gun toward the object tagged "avion" and fires a metak when it points within 20
 * degrees and the target is under 2500 units away at height 70 or less. Only an aim under 4
 * degrees sends steta as "udar" to the Player object and "udari" to the target. samo blocks firing
 * until la clears it 0.34 s later.
 */
using UnityEngine;
using System.Collections;

public class brodpucanje : MonoBehaviour {
	
	public Transform targ;
	public float steta = 1;
	public Transform metak;
	public int samo;
	public float damping = 1.4f;
	public GameObject player;
	void Start () 
	{
		targ= GameObject.FindGameObjectWithTag("avion").transform;
		player= GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () {
	Quaternion rotation = Quaternion.LookRotation(targ.position - transform.position);
	// Slerp by deltaTime times damping turns the gun part of the way each frame, so it lags a
	// moving target.
	transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	Vector3 fwd = transform.forward;
	Vector3 dif = targ.position - transform.position;
	var angle = Vector3.Angle(dif, fwd);
	if (angle < 20 && samo == 0 && dif.magnitude < 2500)
	{

		
		if (targ.position.y <= 70)
		{
		samo = 1;
				Instantiate(metak,transform.position,transform.rotation);
				StartCoroutine(la ());
		 if (angle < 4)
		 {
				player.SendMessage("udar",steta);
				targ.SendMessage("udari",steta);
				}	

		}	
		}			
	}
	
	IEnumerator la () {
		yield return new WaitForSeconds(0.2f+0.14f);
		samo = 0;
		}
	
}
