/*
 * Draws a health bar next to the brod-tagged object on screen, sized by its zivot.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript15 : MonoBehaviour {

	public Texture tex;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
public void OnGUI(){

	if(GameObject.FindGameObjectWithTag("brod")){
	Transform brod2=GameObject.FindGameObjectWithTag("brod").transform;
	int zivot=brod2.GetComponent<NewBehaviourScript52>().zivot;
		Vector3 pos=camera.WorldToScreenPoint(brod2.position);
	
	// GUI y runs from the top, so screen y is flipped; width is integer math, e.g. zivot 520 at
	// 1220 px wide gives 104 px.
	if(brod2.renderer.isVisible)
	GUI.DrawTexture(new Rect(pos.x+Screen.width/40, Screen.height-pos.y-Screen.height/30,zivot*(Screen.width)/6100,Screen.height/150), tex);
	}
	}
}
