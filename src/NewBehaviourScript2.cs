/*
 * Sinks and advances this object each frame while spinning bom.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript2 : MonoBehaviour {
    public Transform bom;
    public int brz;

    public NewBehaviourScript2() {
        brz = 60;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        // The default of 60 gives 60 units down and 50 forward per second, in local space.
        transform.Translate(0f, -brz*Time.deltaTime, brz*Time.deltaTime/1.2f);
        bom.Rotate(15*Time.deltaTime, 0f, 0f);
    }
}
