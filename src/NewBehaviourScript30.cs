/*
 * Removes a linija placed within 0.03 units of another; kraj and kraj1 remove it with or without
 * the part effect.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript30 : MonoBehaviour {
public Transform part;
	// Use this for initialization
	public void Start () {
		GameObject[] lbl=GameObject.FindGameObjectsWithTag("linija");
		foreach(GameObject s in lbl){
			if((transform.position-s.transform.position).magnitude<.03f)
			{	
				// Its own distance is zero, so this check keeps it from removing itself.
				if(s!=gameObject)Destroy(gameObject);}
		}
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	public void kraj () {
		Instantiate(part,transform.position, transform.rotation);
		Destroy(gameObject);
	}
	
	public void kraj1 () {
		Destroy(gameObject);
	}
}
