/*
 * Wanders by turning about y. Every a seconds (a random 1, 2 or 3) it picks a new integer turn
 * rate okr from -50 to 49. It turns only while more than 600 units from the Player and okr lies
 * strictly between -25 and 25.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript55 : MonoBehaviour {

	public Transform plejer;
	public float a=0.0f;
	public float okr=0.0f;
	
	public int b=0;
	
	public void Start () {
	
		plejer=GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	public void Update () {
	
		if(b==0)
		{
			a=Random.Range(1,4);
			okr=Random.Range(-50,50);
		}
		
		float dist = (transform.position - plejer.position).magnitude; 
		if(okr>-25 && okr<25)
		if(dist>600)
		transform.Rotate(0,okr*Time.deltaTime,0);
		
		if(b==0)
		{
			b=1;
			StartCoroutine(gg());
		}
	}
	
	public IEnumerator gg() {
		
		yield return new WaitForSeconds(a);
		b=0;
	
	}
}
