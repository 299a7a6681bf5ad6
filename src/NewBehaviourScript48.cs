/*
 * Empty behaviour: Start and Update do nothing.
 */
using UnityEngine;

public class NewBehaviourScript48 : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
