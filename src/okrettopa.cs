/*
 * Rotates the object from a joystick and pulls it toward objects tagged "meta". The horizontal
 * axis yaws around world up and the vertical axis pitches locally. A forward ray decides whether
 * to slow down and home in on a hit "meta" object, and which message the others get. Speeds are
 * rebuilt each frame from rsx and rsy, saved in Start, so a change applies on the next frame.
 */
using UnityEngine;
using System.Collections;

public class okrettopa : MonoBehaviour
{
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2(50.0f, 25.0f);
	public float damping = 3.0f;
	public float rotx;
	private float rsx = 100.0f;
	private float rsy = 40.0f;
	public GUISkin skin;
	public int dd = 1;
	public int ka;
	public LayerMask mask;
	public bool avion;
	public Transform avio;
	public float ugao;
	public float ugao1;
	public void Start()
	{
		rsx = rotationSpeed.x;
		rsy = rotationSpeed.y;
	}

	/// <summary>
	/// Sets ka at once and dd to 0 after 0.1 s, which makes Update drop one frame of joystick
	/// movement.
	/// </summary>
	public IEnumerator stop()
	{
		ka = 1;
		yield return new WaitForSeconds(0.1f);
		dd = 0;
	}

	public void Update()
	{
		Vector2 move = rotateJoystick.position;
		move.x *= rotationSpeed.x;
		move.y *= rotationSpeed.y;
		move *= Time.deltaTime;
		if (dd == 0)
		{
			move.x = 0;
			move.y = 0;
			dd = 1;
		}

		transform.Rotate(0, move.x, 0, Space.World);
		if (avion == true)
		{
			// The target is 90 plus 70 per unit of inverted x: x = -1 aims for 160 and x = 1 for
			// 20.
			float tilt = -rotateJoystick.position.x * 70;
			float bank = Mathf.Lerp(avio.localEulerAngles.z, tilt + 90, 2 * Time.deltaTime);
			Vector3 angles = avio.localEulerAngles;
			angles.z = bank;
			avio.localEulerAngles = angles;
		}

		transform.Rotate(-move.y, 0, 0);
		RaycastHit hit = new RaycastHit();
		Ray ray = new Ray(transform.position, transform.forward);
		GameObject[] metas = GameObject.FindGameObjectsWithTag("meta");
		// Homing needs the masked ray within 2000 to hit a "meta" object while either move
		// component exceeds 0.01 in size.
		if ((Physics.Raycast(ray, out hit, 2000, mask.value)) && (((hit.transform).tag == "meta")) && ((move.x > 0.01f) || (move.y > 0.01f) || (move.x < -0.01f) || (move.y < -0.01f)))
		{
			foreach (GameObject target1 in metas)
			{
				if (target1.transform != (hit.transform))
				{
					target1.SendMessage("promena");
				}
			}

			// With the defaults 50 and 25, this gives about 33.3 and 16.7.
			rotationSpeed.x = 2 * rsx / 3;
			rotationSpeed.y = 2 * rsy / 3;
			Quaternion lookRotation = Quaternion.LookRotation((hit.transform.position) - transform.position);
			ugao = Quaternion.Angle(transform.rotation, lookRotation);
			// ugao1 holds the angle left after last frame's slerp. The pull applies only when this
			// frame's turn brought the target closer, such as 8 after 10, or once within 2
			// degrees.
			if ((ugao1 > ugao) || (ugao < 2))
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * damping);
			}

			ugao1 = Quaternion.Angle(transform.rotation, lookRotation);
			if ((rotateJoystick.position.x == -0.8f) || (rotateJoystick.position.x == 0.8f) || (rotateJoystick.position.y == -0.8f) || (rotateJoystick.position.y == 0.8f))
			{
				rotationSpeed.x = rsx;
				rotationSpeed.y = rsy;
			}
		}
		else
		{
			foreach (GameObject target2 in metas)
			{
				if (target2.collider)
				{
					target2.SendMessage("promena1");
				}
			}

			rotationSpeed.x = rsx;
			rotationSpeed.y = rsy;
		}

		// When one axis is more than twice the other, the minor axis slows to a sixth; this takes
		// effect next frame, as move is already computed, and after the speeds are reset above.
		if (Mathf.Abs(rotateJoystick.position.x) > Mathf.Abs(rotateJoystick.position.y) * 2)
		{
			rotationSpeed.y = rsy / 6;
		}

		if (2 * Mathf.Abs(rotateJoystick.position.x) < Mathf.Abs(rotateJoystick.position.y))
		{
			rotationSpeed.x = rsx / 6;
		}

		// This ray has no mask and reaches only 150. Pushing y up then triples pitch speed,
		// overriding the sixth set above.
		if ((Physics.Raycast(ray, out hit, 150)) && (rotateJoystick.position.y > 0))
		{
			rotationSpeed.y = 3 * rsy;
		}
	}

	public void OnGUI()
	{
		GUI.skin = skin;
	}
}
