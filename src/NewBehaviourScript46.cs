/*
 * Sinks the object at 5 units per second while brod turns 20 degrees per second about z. Start's
 * coroutine shows eks2 after 0.6 seconds when a is 1, stops both smoke emitters at 3.6 seconds and
 * destroys the object at 7.6 seconds.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript46 : MonoBehaviour {
	public GameObject smok;
	public GameObject smok1;
	
	public Transform brod;
	public Transform eks2;
	
	public int a=0;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds (0.6f);
		
		if(a==1)eks2.active=true;
		
		yield return new WaitForSeconds (3);
		
		smok.particleEmitter.minEmission=0;
		smok.particleEmitter.maxEmission=0;
		
		smok1.particleEmitter.minEmission=0;
		smok1.particleEmitter.maxEmission=0;
		
		yield return new WaitForSeconds (4);
		Destroy(this.gameObject);
		
	}
	
	public void Update () {
	
		brod.Rotate(0,0,20*Time.deltaTime);
		
		transform.Translate(0,-5*Time.deltaTime,0);
	
	}
}
