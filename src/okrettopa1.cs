/*
 * Turns this object from a Joystick each frame. The stick position is scaled by rotationSpeed and
 * frame time, then applied as yaw about the world up axis and as pitch about the object's own x
 * axis. A forward ray of up to 2000 units, limited to the mask layers, checks for an object tagged
 * "meta". While the stick moves and the ray hits one, every other "meta" object is sent "promena",
 * the speeds are zeroed and the aim is slerped toward the hit; with the stick idle, all of them
 * get "promena1" and the base speeds return.
 */
using UnityEngine;
using System.Collections;

public class okrettopa1 : MonoBehaviour {

	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2(50,25);
	public float damping = 3;
	public float rotx;
	/// <summary>
	/// Base turn speeds: Update divides them by six for the reduced speeds and copies them back
	/// into rotationSpeed when the ray hits a "meta" object with no turn this frame.
	/// </summary>
	public float rsx=100;
	public float rsy=40;
	public GUISkin skin;
	/// <summary>
	/// When dd is 0, the next Update discards that frame's turn and sets dd back to 1; stop sets it
	/// 0.1 s after starting.
	/// </summary>
	public int dd=1;
	public int ka;
	public LayerMask mask;
	public bool avion;
	public Transform avio;
	
	public void Start () {
	}
	public IEnumerator stop () {
		ka=1;
		yield return new WaitForSeconds (0.1f);
		dd=0;
	}
	
	public void Update () {
		Vector2 direction = rotateJoystick.position;
		direction.x *= rotationSpeed.x;
		direction.y *= rotationSpeed.y;
		direction *= Time.deltaTime;
		if (dd == 0) {
			direction.x=0;
			direction.y=0;
			dd=1;
		}
		// These tests run after direction is built, so the reduced speeds apply from the next
		// frame; a centred stick (0,0) passes both, while (0.5,0) passes only the second and
		// lowers the horizontal speed to rsx/6.
		if (Mathf.Abs(rotateJoystick.position.x) <= Mathf.Abs(rotateJoystick.position.y)*2)
			rotationSpeed.y=rsy/6;
		if (2*Mathf.Abs(rotateJoystick.position.x) >= Mathf.Abs(rotateJoystick.position.y) )
			rotationSpeed.x=rsx/6;
		transform.Rotate(0,direction.x,0,Space.World);
		if (avion == true)
		{
			float uvi;
			uvi = -rotateJoystick.position.x * 40;
			Vector3 av = avio.localEulerAngles;
			// The z angle eases toward 90 minus 40 times the stick's x, e.g. x = 0.5 gives a
			// target of 70.
			av.z = Mathf.Lerp(av.z, uvi+90, 2* Time.deltaTime);
			avio.localEulerAngles = av;
		}
		transform.Rotate(-direction.y,0,0);
		RaycastHit hit = new RaycastHit ();
		Ray ray = new Ray (transform.position, transform.forward);
		GameObject [] metas;
		metas = GameObject.FindGameObjectsWithTag("meta");
		if (Physics.Raycast (ray, out hit,2000,mask.value)) {
			if (hit.transform.tag == "meta") {
				if (direction.x!=0||direction.y!=0)
				{
					int k=0;
					for (k=0;k<metas.Length;k++)
					{
						if (metas[k].transform != hit.transform)
							metas[k].SendMessage("promena");
					}
					// Zeroing the speeds makes the next frame's direction zero, so that frame
					// takes the else branch and restores rsx and rsy.
					rotationSpeed.x=0;
					rotationSpeed.y=0;
					Quaternion us;
					us = Quaternion.LookRotation (hit.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, us, Time.deltaTime * damping);
					if (rotateJoystick.position.x==-0.8f||rotateJoystick.position.x==0.8f||rotateJoystick.position.y==-0.8f||rotateJoystick.position.y==0.8f)
					{
						rotationSpeed.x=0;
						rotationSpeed.y=0;
					}
				}
				else
				{
					Vector3 ea;
					ea = transform.localEulerAngles;
					// Each axis moves 3 × deltaTime of its gap toward 0 and is written back before
					// the next axis is read, e.g. 20 becomes 18.8 at deltaTime 0.02.
					ea.x=Mathf.Lerp(ea.x,0,3*Time.deltaTime);
					transform.localEulerAngles = ea;
					ea = transform.localEulerAngles;
					ea.y=Mathf.Lerp(ea.y,0,3*Time.deltaTime);
					transform.localEulerAngles = ea;
					ea = transform.localEulerAngles;
					ea.z=Mathf.Lerp(ea.z,0,3*Time.deltaTime);
					transform.localEulerAngles = ea;
					int k =0;
					for (k=0;k<metas.Length;k++)
					{
						metas[k].SendMessage("promena1");
					}
					rotationSpeed.x=rsx;
					rotationSpeed.y=rsy;
				}
			}
		}
	}
	public void OnGUI () {
		GUI.skin = skin;
	}
}
