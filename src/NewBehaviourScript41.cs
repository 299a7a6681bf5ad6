/*
 * Each frame turns this object to face the first one tagged avion, if any.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript41 : UnityEngine.MonoBehaviour {
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		Transform target = default(Transform);
		if (GameObject.FindGameObjectWithTag("avion")) target = GameObject.FindGameObjectWithTag("avion").transform;
		if (target) transform.LookAt(target);
	}
}
