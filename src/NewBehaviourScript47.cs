/*
 * Destroys the object once it is off screen, but only after a one second delay sets b to 1; kraj
 * destroys it at once.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript47 : MonoBehaviour {
	public int a=1;
	public int b=0;
	public GameObject tenk;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds (1);
		b=1;
	}
	
	public void Update () {
		if(b==1 && renderer.isVisible==false)Destroy(this.gameObject);
	}
	
	public void kraj () {
		
		Destroy(this.gameObject);
		
	}
}
