/*
 * Eases this object's facing toward an object tagged Player.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript27 : MonoBehaviour {
    public float damping;

    public NewBehaviourScript27() {
        damping = 2f;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        var target = GameObject.FindGameObjectWithTag("Player").transform;
        var rotation = Quaternion.LookRotation(target.position - transform.position);
        // Each frame covers deltaTime*damping of the remaining turn: at 50 fps and damping 2, that
        // is 4% per frame.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*damping);
    }
}
