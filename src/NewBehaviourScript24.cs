using UnityEngine;
[System.Serializable]
public class NewBehaviourScript24 : MonoBehaviour {

	
	public Texture tex;

public void Awake () {
	
	// On a 1500 px wide screen: a 200 px square, offset 39 px.
	guiTexture.pixelInset = new Rect(Screen.width/38, Screen.width/38, Screen.width/7.5f, Screen.width/7.5f);
}

		
	// Update is called once per frame
	public void Update () {
	
	}

		
		
	}
