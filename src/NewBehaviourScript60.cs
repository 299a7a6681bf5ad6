/*
 * Requests a fullscreen 120 by 50 resolution when the scene starts.
 */
using UnityEngine;

public class NewBehaviourScript60 : MonoBehaviour {
	
	public void Start () {
			Screen.SetResolution(120, 50, true);
	}
	
	public void Update () {
	
	}
}
