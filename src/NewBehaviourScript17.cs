/*
 * Deactivates its own game object as soon as Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript17 : MonoBehaviour {
    public virtual void Start() {
        gameObject.active = false;
    }

    public virtual void Update() {
    }
}
