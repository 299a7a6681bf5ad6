/*
 * Adds the ubrzanje scene on top of the current one at start.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript42 : UnityEngine.MonoBehaviour {
	public virtual void Start () {
		Application.LoadLevelAdditive("ubrzanje");
	}
	
	public virtual void Update () {
	}
}
