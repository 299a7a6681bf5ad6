/*
 * Shows a frame-rate readout at the left middle of the screen, averaging per-frame rates over each
 * updateInterval seconds and rewriting the label text with two decimals.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript28 : MonoBehaviour {
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;
    public String a;
    public GUISkin skin;

    public NewBehaviourScript28() {
        updateInterval = 0.5f;
        a = "";
    }

    public virtual void Start() {
        timeleft = updateInterval;
    }

    public virtual void Update() {
        // A paused frame (timeScale 0) passes no time, so it is left out of the average.
        if (Time.deltaTime == 0) return;
        timeleft -= Time.deltaTime;
        // Dividing timeScale by the scaled deltaTime gives real frames per second; at timeScale 1
        // and 0.02 s it adds 50.
        accum += Time.timeScale/Time.deltaTime;
        frames++;
        if (timeleft <= 0) {
            a = "" + (accum/frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public virtual void OnGUI() {
        GUI.skin = skin;
        GUI.Label(new Rect(25f, Screen.height/2, 300f, 60f), a);
    }
}
