using UnityEngine;
[System.Serializable]

public class NewBehaviourScript : MonoBehaviour {
	public float scrollSpeed = 0.5F;
	// Update is called once per frame
	public void Update () {
			// Only half the offset is applied, so the default scrolls 0.25 units per second.
			float offset = Time.time * scrollSpeed;
        	renderer.material.SetTextureOffset ("_Detail", new Vector2(offset/2, 0));
	}
}
