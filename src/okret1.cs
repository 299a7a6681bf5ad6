/*
 * Steers from the accelerometer alone on iPhone: each frame, tilt y sets the pitch and tilt x the
 * roll of the child d, both eased with LerpAngle. Tilt x also yaws this transform, and both axes
 * drive the audio pitch.
 */
using UnityEngine;

public class okret1 : MonoBehaviour
{
	public float speed = 440.0f;
	public float gore = 1700.0f;
	public Transform d;
	public float damping = 6.0f;
	private int dor;
	public float hor = 12.0f;
	private int pitchSign;
	private int rollSign;
	public int a;
	public float gork = 0.048f;
	public float jo;
	public void Start()
	{
	}

	public void Update()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			float yaw = Input.acceleration.x;
			float pitchInput = Input.acceleration.y + 0.7f;
			float roll = -Input.acceleration.x;
			if (pitchInput > 0)
			{
				pitchSign = 1;
			}
			else
			{
				pitchSign = -1;
			}

			float pitchAmount = pitchInput * pitchInput;
			// With the default cap of 0.048, jo reaches at most 1700*0.048 = 81.6, so the ±85
			// clamp matters only if gore or gork grow.
			if (pitchAmount > gork)
			{
				pitchAmount = gork;
			}

			if (roll > 0)
			{
				rollSign = 1;
			}
			else
			{
				rollSign = -1;
			}

			float rollAmount = roll * roll;
			if (rollAmount > 0.1f)
			{
				rollAmount = 0.1f;
			}

			audio.pitch = 0.4f + pitchAmount * 2 + rollAmount;
			jo = gore * pitchAmount * pitchSign;
			jo = Mathf.Clamp(jo, -85, 85);
			float pitchAngle = Mathf.LerpAngle(d.eulerAngles.x, jo, Time.deltaTime * damping);
			Vector3 angles = d.eulerAngles;
			angles.x = pitchAngle;
			d.eulerAngles = angles;
			float rollTarget = 170 * roll;
			rollTarget = Mathf.Clamp(rollTarget, -70, 70);
			// Roll eases at twice the pitch rate, 12 times deltaTime with damping 6.
			float rollAngle = Mathf.LerpAngle(d.eulerAngles.z, rollTarget, 2 * Time.deltaTime * damping);
			Vector3 rollAngles = d.eulerAngles;
			rollAngles.z = rollAngle;
			d.eulerAngles = rollAngles;
			yaw *= Time.deltaTime;
			transform.Rotate(0, speed * yaw, 0);
		}
	}
}
