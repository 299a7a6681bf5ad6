/*
 * After 1.8 seconds, activates tenk and retags this object as Enemy.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript49 : MonoBehaviour {

	public GameObject tenk;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds (1.8f);
		this.tenk.active=true;
		gameObject.tag="Enemy";
	}
	
	public void Update () {
		
	}
}
