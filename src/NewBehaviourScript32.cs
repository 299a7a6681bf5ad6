/*
 * Draws a full-screen texture and three buttons that load scene arapin, quit, or set the saved int
 * slovo to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript32 : MonoBehaviour {
    public Texture tex;
    public GUISkin skin;

    public virtual void Start() {
    }

    public virtual void OnGUI() {
        GUI.skin = skin;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
        // Buttons are a seventh of the screen each way, at x 5/6 and y 5/6, 4/6 and 3/6.
        if (GUI.Button(new Rect(5*Screen.width/6, 5*Screen.height/6, Screen.width/7, Screen.height/7), "play")) {
            Application.LoadLevel("arapin");
        }

        if (GUI.Button(new Rect(5*Screen.width/6, 4*Screen.height/6, Screen.width/7, Screen.height/7), "quit")) {
            Application.Quit();
        }

        if (GUI.Button(new Rect(5*Screen.width/6, 3*Screen.height/6, Screen.width/7, Screen.height/7), "opet")) {
            PlayerPrefs.SetInt("slovo", 0);
        }
    }
}
