/*
 * While the left mouse button is held, moves this object forward at brzina units per second, and
 * destroys it once it drops below y 0.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript26 : MonoBehaviour {
    public float brzina;

    public NewBehaviourScript26() {
        brzina = 5f;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        if (Input.GetMouseButton(0)) {
            transform.Translate(0.0f, 0.0f, brzina*Time.deltaTime);
        }

        if (transform.position.y < 0) {
            Destroy(gameObject);
        }
    }
}
