/*
 * Destroys its own game object whenever its kraj method is invoked.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript33 : MonoBehaviour {
    public virtual void kraj() {
        Destroy(gameObject);
    }

    public virtual void Update() {
    }
}
