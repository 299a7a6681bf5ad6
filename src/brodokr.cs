/*
 * Each frame, joystick x turns this object about the world up axis and joystick y moves it along
 * its own forward axis, scaled by rotationSpeed and frame time; full x deflection turns it 50
 * degrees a second.
 */
using UnityEngine;

public class brodokr : MonoBehaviour {
public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2(50, 25);
public float damping = 3.0f;
	void Start () {
	
	}
	
	void Update () {
                             
                                Vector2 joystick = rotateJoystick.position;
                                joystick.x *= rotationSpeed.x;
                                joystick.y *= rotationSpeed.y;
                                joystick *= Time.deltaTime;
                        transform.Rotate( 0, joystick.x, 0 ,Space.World );
                       transform.Translate(0,0,joystick.y );
	}
}
