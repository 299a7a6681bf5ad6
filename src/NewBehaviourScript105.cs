using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript105 : MonoBehaviour {
    public string nep;
    public GameObject[] meta;
    public int broj;

    public NewBehaviourScript105() {
        nep = "amerika";
    }

    public virtual void Start() {
    }

    /// <summary>
    /// Each physics step, points one marker in meta at each object carrying the tag held in nep,
    /// and records how many were found in broj.
    /// </summary>
    public virtual void FixedUpdate() {
        var nep = GameObject.FindGameObjectsWithTag(this.nep);
        broj = nep.Length;
        if (meta.Length > 0) {
            // Hides every marker past the found count, so none stays on a target that is gone, and
            // all go out when nothing is found.
            for (var b = nep.Length; b < meta.Length; b++) {
                this.meta[b].active = false;
            }

            // Targets past the last marker get none.
            for (var b = 0; b < nep.Length && b < meta.Length; b++) {
                meta[b].active = true;
                meta[b].transform.LookAt(nep[b].transform);
            }
        }
    }
}
