/*
 * Draws the label SURVIVLE from a quarter across and halfway down the screen, with a font one
 * eighth of the screen height.
 */
using UnityEngine;

public class NewBehaviourScript59 : MonoBehaviour {

	public GUISkin skin;
	
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void OnGUI () {
	
		GUI.skin=skin;
		skin.label.fontSize=Screen.height/8;
		GUI.Label(new Rect(Screen.width / 4, Screen.height / 2, Screen.width, Screen.height / 2),"SURVIVLE");
	}
}
