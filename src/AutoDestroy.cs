/*
 * Destroys its game object once the countdown in time drops below zero.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
	public float time;

	void Update ()
	{		
		time -= Time.deltaTime;
		
		if (time < 0)		
			Destroy (gameObject);		
	}
}
