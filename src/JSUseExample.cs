/*
 * Offers a Connect button that messages this object's components, and logs the connect and
 * disconnect callbacks.
 */
using System;
using UnityEngine;

[Serializable]
public class JSUseExample : MonoBehaviour {
    public virtual void OnGUI() {
        // The rect is x 10, y 70, 200 by 70 pixels.
        if (GUI.Button(new Rect(0x0000000a, 0x00000046, 0x000000c8, 0x00000046), "Connect")) {
            gameObject.SendMessage("ConnectToPlaySertivce");
        }
    }

    public virtual void PlayerConnectd() {
        Debug.Log("Player Connected Event received");
    }

    public virtual void PlayerDisconected() {
        Debug.Log("Player Disconected Event received");
    }
}
