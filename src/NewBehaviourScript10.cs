using UnityEngine;
[System.Serializable]
public class NewBehaviourScript10 : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		// Forces quality level 2 on start, applying expensive changes immediately.
		QualitySettings.SetQualityLevel(2,true);
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
