/*
 * At start, sends the message opaopa to one object tagged Enemy; Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript19 : MonoBehaviour {
    public virtual void Start() {
        var q = GameObject.FindGameObjectWithTag("Enemy");
        q.SendMessage("opaopa");
    }

    public virtual void Update() {
    }
}
