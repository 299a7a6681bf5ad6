using UnityEngine;

/// <summary>
/// Empty behaviour; Start and Update do nothing, so attaching it has no effect.
/// </summary>
[System.Serializable]
public class NewBehaviourScript37 : UnityEngine.MonoBehaviour {
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
}
