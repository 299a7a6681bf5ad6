/*
 * Draws a BACK button that loads the mapa scene. The skin's label and button font sizes are reset
 * from screen height on every GUI pass.
 */
using UnityEngine;

public class NewBehaviourScript54 : MonoBehaviour {

	public GUISkin skin;
	
	public void Start () {
	
	}
	
	
	public void OnGUI () {
	
		GUI.skin=skin;
		skin.label.fontSize=Screen.height/3;
		skin.button.fontSize=Screen.height/20;
		
		if(GUI.Button (new Rect (10+4*Screen.width /5.5f ,3.5f*Screen.height /5,Screen.width /6.4f,Screen.width /6.4f),  "BACK"))Application.LoadLevel("mapa");
		
	}
}
