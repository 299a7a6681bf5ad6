/*
 * Spins this object about its local z axis at brz degrees per second, 240 by default.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript25 : MonoBehaviour {
    public float brz;

    public NewBehaviourScript25() {
        brz = 240f;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        transform.Rotate(0f, 0f, brz*Time.deltaTime);
    }
}
