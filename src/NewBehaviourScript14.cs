/*
 * Each frame, turns this object to face an object tagged Enemy, and does nothing while none
 * exists.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript14 : MonoBehaviour {
    public Transform targ;

    public virtual void Start() {
    }

    public virtual void Update() {
        if (GameObject.FindGameObjectWithTag("Enemy")) {
            targ = GameObject.FindGameObjectWithTag("Enemy").transform;
            transform.LookAt(targ);
        }
    }
}
