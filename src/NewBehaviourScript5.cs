/*
 * Empty behaviour whose Start and Update methods do nothing.
 */
using UnityEngine;

public class NewBehaviourScript5 : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
