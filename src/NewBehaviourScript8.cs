/*
 * Enables the collider start seconds after spawning. promena and promena1 move the object to layer
 * 9 and layer 8 respectively.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript8 : MonoBehaviour {

	public float radijus=38.0f;
	public int a=0;
	
	public float start=4.0f;
	
	public IEnumerator Start () {
		
		yield return new WaitForSeconds(start);
		gameObject.collider.enabled=true;
		
	}
	
	public void Update () {
	
	}
	
	public void promena (){
	
		gameObject.layer = 9;
	
	}
	
	public void promena1 (){
	
		gameObject.layer = 8;
	
	}
}
