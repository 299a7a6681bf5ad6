/*
 * Shows the renderer only when the stored zelenalopta value equals 6.
 */
using UnityEngine;

public class NewBehaviourScript58 : MonoBehaviour {

	public void Start () {
		
		if(PlayerPrefs.GetInt("zelenalopta")==6)renderer.enabled=true;
	
	}
	
	public void Update () {
	
	}
}
