/*
 * While colliders stay in the trigger, aims cev at any with a Rigidbody (a = 1), otherwise zeroes
 * its rotation (a = 2).
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript44 : UnityEngine.MonoBehaviour {	public Transform cev;
	public int a;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnTriggerStay (Collider other) {
		if (other.GetComponent<Rigidbody>()) {
			a = 1;
			cev.LookAt(other.transform);
		}
		if (!other.GetComponent<Rigidbody>()) {
			a = 2;
			cev.localEulerAngles = new Vector3(0, 0, 0);
		}
	}
}
