using UnityEngine;
using System.Collections;

/// <summary>
/// Turns from a Joystick each frame. The stick position, scaled by rotationSpeed and frame time,
/// yaws this object about its own up axis and pitches the separate cev transform. When a 2000-unit
/// forward ray limited to mask hits an object tagged "meta" while a turn is applied, the other
/// "meta" objects get "promena", the speeds drop to two thirds of base and the aim may be pulled
/// toward the hit. With no turn, every "meta" object gets "promena1" and the base speeds return.
/// </summary>
public class okrettopa2 : MonoBehaviour {
	
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed= new Vector2(50,25);
	public float damping = 3;
	public float rotx;
	/// <summary>
	/// Base speeds; Start replaces these defaults with the inspector's rotationSpeed, so the
	/// inspector value is the one that counts.
	/// </summary>
	float rsx=100;
	float rsy=40;
	public GUISkin skin;
	/// <summary>
	/// A 0 here makes the next Update drop that frame's turn and reset it to 1; stop sets it 0.1 s
	/// after being started.
	/// </summary>
	public int dd=1;
	public int ka;
	public LayerMask mask;
	public bool avion;
	public Transform avio;
	public float ugao;
	public float ugao1;
	public Transform cev;
	
	public void Start () {
		rsx=rotationSpeed.x;
		rsy=rotationSpeed.y;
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
		// Read after direction is built, so the one-sixth speeds only take effect next frame; a
		// centred stick lowers both.
		if (Mathf.Abs(rotateJoystick.position.x) <= Mathf.Abs(rotateJoystick.position.y)*2)
			rotationSpeed.y=rsy/6;
		if (2*Mathf.Abs(rotateJoystick.position.x) >= Mathf.Abs(rotateJoystick.position.y) )
			rotationSpeed.x=rsx/6;
		transform.Rotate(0,direction.x,0,Space.Self);
		if (avion == true)
		{
			float uvi;
			uvi = -rotateJoystick.position.x * 40;
			Vector3 av = avio.localEulerAngles;
			av.z = Mathf.Lerp(av.z, uvi+90, 2* Time.deltaTime);
			avio.localEulerAngles = av;
		}
		cev.Rotate(-direction.y,0,0);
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
					// With base speeds 100 and 40 this gives about 66.7 and 26.7.
					rotationSpeed.x=2*rsx/3;
					rotationSpeed.y=2*rsy/3;
					Quaternion us;
					us = Quaternion.LookRotation (hit.transform.position - transform.position);
					ugao =Quaternion.Angle(transform.rotation, us);
					
					// ugao1 keeps the gap left after last frame's pull, so the pull runs only if
					// the gap has shrunk since then or is under 1 degree; ugao1 starts at 0, so
					// the first hit is only pulled when already within 1 degree.
					if ((ugao1 > ugao) || (ugao < 1))
						transform.rotation = Quaternion.Slerp (transform.rotation, us, Time.deltaTime * damping);
					ugao1 = Quaternion.Angle (transform.rotation, us);
					if (rotateJoystick.position.x==-0.8f||rotateJoystick.position.x==0.8f||rotateJoystick.position.y==-0.8f||rotateJoystick.position.y==0.8f)
					{
						rotationSpeed.x=rsx;
						rotationSpeed.y=rsy;
					}
				}
				else
				{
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
