/*
 * Stops the bullet hitting this collider, and pushes rigidbodies inside this trigger upward each
 * physics step.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript43 : UnityEngine.MonoBehaviour {	public Transform bullet;
	
	public virtual void Start () {
		Physics.IgnoreCollision(bullet.collider, collider);
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnTriggerStay (Collider other) {
		if (other.attachedRigidbody) other.attachedRigidbody.AddForce(Vector3.up * 20);
	}
}
