/*
 * Empty component whose Start and Update hooks do nothing at all.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript13 : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }
}
