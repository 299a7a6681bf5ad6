/*
 * Spins the object about its y axis at 720 degrees per second.
 */
using UnityEngine;

public class NewBehaviourScript61 : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
		transform.Rotate(0,720*Time.deltaTime,0);
	}
}
