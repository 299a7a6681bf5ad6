/*
 * Flies the object by device tilt and steers it on its own. Start waits three seconds before
 * Update acts. Each frame, Update may turn toward the nearest object tagged "amerika" or back
 * toward the "udalj" object, then applies accelerometer pitch and roll to the child d and yaw to
 * this transform. A collision or the loop button sets the kl or ll flag for a fixed time through a
 * short coroutine, which swaps tilt control for a tumble or a pitch-up.
 */
using UnityEngine;
using System.Collections;

public class okret : MonoBehaviour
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
	public Transform radra;
	public Transform avio;
	public string tar;
	public int kl;
	public float jo;
	public float dog = 1.5f;
	public string[] avios;
	public float gork = 0.048f;
	public Transform udalj;
	public Quaternion currentHealth;
	public int auto;
	public int ko;
	public GUISkin gSkin;
	public int dd;
	public int ll;
	public GameObject closest;
	public void SetEnableUserInput(bool enableInput)
	{
		getUserInput = enableInput;
	}

	public bool getUserInput = true;
	public void Awake()
	{
		udalj = GameObject.FindGameObjectWithTag("udalj").transform;
	}

	public IEnumerator Start()
	{
		// Update skips everything while dor is still 0, so nothing moves until this wait ends.
		yield return new WaitForSeconds(3);
		dor = 1;
		avios = new string[] {"0", "1", "2", "3", "4", "5", "6", "7", "8"};
		// Integer arithmetic: a stored value of 4 adds 600*3/6 = 300 to gore, and 1 adds nothing.
		// The speed line truncates too, so 2 adds 280/6 = 46.
		gore += 600 * (PlayerPrefs.GetInt(avios[PlayerPrefs.GetInt("avion")] + "CONTROLES") - 1) / 6;
		speed += 280 * (PlayerPrefs.GetInt(avios[PlayerPrefs.GetInt("avion")] + "CONTROLES") - 1) / 6;
		radra.active = true;
		avio.active = true;
		d.tag = tar;
		auto = PlayerPrefs.GetInt("auto");
		FindClosestEnemy();
	}

	public void Update()
	{
		if (dor == 1)
		{
			if ((auto == 0) && (closest))
			{
				// The two thresholds form a band: ko turns on beyond 50000 and off under 48000,
				// and keeps its last value in between, so it does not flicker around one distance.
				if ((transform.position - closest.transform.position).magnitude > 50000)
				{
					ko = 1;
				}

				if ((transform.position - closest.transform.position).magnitude < 48000)
				{
					ko = 0;
				}

				if (ko == 1)
				{
					Quaternion targetRotation = Quaternion.LookRotation((closest.transform.position) - (transform.position));
					transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 0.3f);
				}
			}

			// This runs after the chase turn, so beyond 37000 from udalj both slerps act in the
			// same frame.
			if ((transform.position - udalj.position).magnitude > 37000)
			{
				Quaternion homeRotation = Quaternion.LookRotation((udalj.position) - (transform.position));
				transform.rotation = Quaternion.Slerp(transform.rotation, homeRotation, Time.deltaTime * 0.5f);
			}

			currentHealth = transform.rotation;
			if ((getUserInput == true) && (Application.platform == RuntimePlatform.IPhonePlayer))
			{
				float yaw = Input.acceleration.x;
				// The 0.7 offset makes a y reading of -0.7 neutral; y = -0.5 gives 0.2, squared
				// 0.04, so jo = 1700*0.04 = 68.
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
				// With the defaults the cap keeps jo at most 1700*0.048 = 81.6, inside the ±85
				// clamp.
				if (pitchAmount > gork)
				{
					pitchAmount = gork;
				}

				if (ll == 0)
				{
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

					// With the default cap, the pitch ranges from 0.4 up to 0.4 + 0.096 + 0.1 =
					// 0.596.
					audio.pitch = 0.4f + pitchAmount * 2 + rollAmount;
					if (kl == 0)
					{
						jo = gore * pitchAmount * pitchSign;
						jo = Mathf.Clamp(jo, -85, 85);
						float pitchAngle = Mathf.LerpAngle(d.eulerAngles.x, jo, Time.deltaTime * damping);
						Vector3 angles = d.eulerAngles;
						angles.x = pitchAngle;
						d.eulerAngles = angles;
						// roll = 0.3 targets 51 degrees; past about 0.41 the clamp holds 70.
						float rollTarget = 170 * roll;
						rollTarget = Mathf.Clamp(rollTarget, -70, 70);
						float rollAngle = Mathf.LerpAngle(d.eulerAngles.z, rollTarget, 2 * Time.deltaTime * damping);
						Vector3 rollAngles = d.eulerAngles;
						rollAngles.z = rollAngle;
						d.eulerAngles = rollAngles;
						yaw *= Time.deltaTime;
						transform.Rotate(0, speed * yaw, 0);
					}

					if (kl == 1)
					{
						transform.Rotate(240 * Time.deltaTime, 280 * Time.deltaTime, 160 * Time.deltaTime);
					}
				}
				else
				{
					transform.Rotate(-70 * Time.deltaTime, 0, 0);
				}
			}

			FindClosestEnemy();
		}
	}

	public void OnCollisionEnter()
	{
		kl = 1;
		// kl stays 1 for dog seconds, and during that time Update tumbles instead of reading tilt.
		StartCoroutine(ga());
	}

	public IEnumerator ga()
	{
		yield return new WaitForSeconds(dog);
		kl = 0;
	}

	public GameObject FindClosestEnemy()
	{
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("amerika"); 
		float distance = Mathf.Infinity;
		Vector3 position = transform.position;
		// Squared distances keep the ordering without square roots. When no tagged object exists,
		// closest keeps whatever it held before.
		foreach (GameObject go in gos) 
		{ 
			Vector3 diff = go.transform.position - position;
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) 
			{
				closest = go;
				distance = curDistance; 
			} 
		} 
		return closest;
	}

	public void OnGUI()
	{
		GUI.skin = gSkin;
		if (ko == 1)
		{
			GUI.Label(new Rect(((Screen.width) / 14.7f), ((Screen.height) * 2 / 3), ((Screen.width) / 2), ((Screen.height) / 10)), "AUTO PILOT");
		}

		// RepeatButton returns true on each frame it is held, so fun can start once per frame
		// while pressed.
		if (GUI.RepeatButton(new Rect(Screen.width / 28, Screen.height - Screen.height / 2.6f, Screen.width / 9, Screen.width / 9), "loop", "loop"))
		{
			StartCoroutine(fun());
		}
	}

	public IEnumerator fun()
	{
		ll = 1;
		yield return new WaitForSeconds(0.5f);
		ll = 0;
	}
}
