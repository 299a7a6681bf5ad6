using UnityEngine;

[System.Serializable]
public class NewBehaviourScript42 : UnityEngine.MonoBehaviour {	public NewBehaviourScript42()
	{
	}
	
	public virtual void Start () {
		// Adds the "ubrzanje" scene on top of the current one without unloading anything.
		Application.LoadLevelAdditive("ubrzanje");
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
