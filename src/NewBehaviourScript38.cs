/*
 * Removes its own GameObject whenever kraj is called.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript38 : UnityEngine.MonoBehaviour {
	
	public virtual void Start () {
	}
	
	public virtual void kraj () {
		Object.Destroy(gameObject);
	}
}
