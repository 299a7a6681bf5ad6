/*
 * When the Player first comes within udalj units, spawns eksp here and sends the player udar with
 * 40. Setting a to 1 makes this happen only once.
 */
using UnityEngine;

public class NewBehaviourScript57 : MonoBehaviour {

	public Transform plejer;
	public Transform eksp;
	public float frek=1.0f;
	public float udaljkraj=420;
	public float ud=20;
	public float udalj=100;
	
	public int a=0;
	
	public void Start () {
	
		plejer=GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	public void Update () {
	
		float distance = (transform.position - plejer.position).magnitude; 
		
		if(distance<udalj){
		if(a==0){
		Instantiate (eksp , transform.position, eksp.rotation);
		
		plejer.SendMessage("udar", 40);
		
		a=1;
		}
		}
		
	}
}
