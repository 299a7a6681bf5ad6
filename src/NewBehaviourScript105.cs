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
            for (var b = 0; b < nep.Length; b++) {
                // Indexes meta by the found count, so meta needs more entries than tagged objects
                // can ever exist.
                this.meta[nep.Length].active = false;
                if (nep.Length == 0) {
                    meta[0].active = false;
                    meta[1].active = false;
                    meta[2].active = false;
                    meta[3].active = false;
                    meta[4].active = false;
                    meta[5].active = false;
                    meta[6].active = false;
                    meta[7].active = false;
                    meta[8].active = false;
                    meta[9].active = false;
                }

                meta[b].active = true;
                meta[b].transform.LookAt(nep[b].transform);
            }
        }
    }
}
