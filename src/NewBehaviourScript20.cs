/*
 * Waits yie seconds, casts one ray up to 2000 units along forward, spawns a splash on voda or an
 * explosion on tle or Player, sends udar 20 to the Player-tagged object, and then removes itself
 * whether or not anything was hit.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript20 : MonoBehaviour {

	public Transform vodoskok;
	public float yie=0.2f;
	public Transform eksp;
	// Use this for initialization
	public IEnumerator Start () {
		GameObject pl=GameObject.FindGameObjectWithTag("Player");
		yield return new WaitForSeconds(yie);
		RaycastHit hit = new RaycastHit();  
		   
         Ray downRay = new Ray(transform.position, transform.forward);  
		
         if (Physics.Raycast(downRay, out hit, 2000))  
    		  { if(hit.transform.tag=="voda")Instantiate(vodoskok,hit.point,vodoskok.rotation);
			 if(hit.transform.tag=="tle")Instantiate(eksp,hit.point,eksp.rotation);
			
			 if(hit.transform.tag=="Player"){
				 Instantiate(eksp,hit.point,eksp.rotation);pl.SendMessage("udar",20);
				 }
	}		
			
			Destroy(gameObject);
	}
	
	public void Update () {
	
	}
	
}
