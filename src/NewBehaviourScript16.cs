using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript16 : MonoBehaviour {
    public Transform top;

    public virtual void Start() {
        // Throws if nothing is tagged top when the scene starts.
        top = GameObject.FindGameObjectWithTag("top").transform;
    }

    /// <summary>
    /// Copies the y rotation and the x and z position of the object tagged top, leaving this
    /// object's own height unchanged.
    /// </summary>
    public virtual void Update() {
        if (GameObject.FindGameObjectWithTag("top")) {
            top = GameObject.FindGameObjectWithTag("top").transform;
            var qq = top.transform.eulerAngles.y;
            var ppp = transform.eulerAngles;
            var pppp = qq;
            ppp.y = pppp;
            transform.eulerAngles = ppp;
            var j = top.position.x;
            var u = transform.position;
            var op = j;
            u.x = op;
            transform.position = u;
            var i = top.position.z;
            var de = transform.position;
            var pra = i;
            de.z = pra;
            transform.position = de;
        }
    }
}
