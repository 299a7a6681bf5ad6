/*
 * Closes the application when the key named home is pressed.
 */
using UnityEngine;

public class quit : MonoBehaviour {

public void Start () {

}

public void Update () {
if (Input.GetKeyDown ("home"))
	Application.Quit ();
}
}
