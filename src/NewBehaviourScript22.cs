using UnityEngine;
[System.Serializable]
public class NewBehaviourScript22 : MonoBehaviour {
public float brz=180;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		
		// Flies along local forward at brz, 180 units per second by default.
		transform.Translate(0,0,brz*Time.deltaTime);
	}
}
