/*
 * Sizes the GUI texture to the right half of the screen width and 85 percent of its height,
 * starting at y zero.
 */
using UnityEngine;

public class NewBehaviourScript7 : MonoBehaviour {

	public Texture tex;
	
	public void Awake () {
	guiTexture.pixelInset=new Rect(Screen.width /2,0,Screen.width /2,8.5f*Screen.height /10);
	}
	
	public void Update () {
	
	}
}
