using UnityEngine;
[System.Serializable]
public class NewBehaviourScript21 : MonoBehaviour {
	public Transform torp;
	public Transform vodoskok;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Sinks and advances at 40 units per second each.
		transform.Translate(0,-40*Time.deltaTime,40*Time.deltaTime);
		// Below y -33 it turns into a splash and a torpedo.
		if(transform.position.y<-33){
		Instantiate(vodoskok,transform.position,vodoskok.rotation);
		Instantiate(torp,transform.position,transform.rotation);
		Destroy(gameObject);}
	}
}
