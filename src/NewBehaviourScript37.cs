using UnityEngine;

/// <summary>
/// Empty behaviour; Start, Update and Main do nothing, so attaching it has no effect.
/// </summary>
[System.Serializable]
public class NewBehaviourScript37 : UnityEngine.MonoBehaviour {	public NewBehaviourScript37()
	{
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
