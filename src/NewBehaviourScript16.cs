/*
 * Each frame that an object tagged top exists, this object matches its yaw and its x and z,
 * keeping its own height.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript16 : MonoBehaviour {
    public Transform top;

    public virtual void Start() {
        top = GameObject.FindGameObjectWithTag("top").transform;
    }

    public virtual void Update() {
        if (GameObject.FindGameObjectWithTag("top")) {
            top = GameObject.FindGameObjectWithTag("top").transform;
            // Edits a copy of the angles and assigns it back, as transform returns struct copies.
            var angles = transform.eulerAngles;
            angles.y = top.transform.eulerAngles.y;
            transform.eulerAngles = angles;
            var pos = transform.position;
            pos.x = top.position.x;
            pos.z = top.position.z;
            transform.position = pos;
        }
    }
}
