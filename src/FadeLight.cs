/*
 * After counting delay down to zero, lowers the attached light's intensity at a steady rate so it
 * reaches zero about fadeTime seconds later; without a light the component removes itself.
 */
using UnityEngine;

public class FadeLight : MonoBehaviour
{
	public float delay;
	public float fadeTime;	
	
	private float fadeSpeed;
	private float intensity;
	
	private Color color;
	
	// Use this for initialization
	void Start ()
	{
		if (light == null) {
			Destroy(this);
		}
		else {
		intensity = light.intensity;		
		fadeTime = Mathf.Abs(fadeTime);				
		// A zero fadeTime makes fadeSpeed the full intensity, so the light then fades out over one
		// second.
		if (fadeTime > 0)
			fadeSpeed = intensity / fadeTime;
		else
			fadeSpeed = intensity;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{		
		if (delay > 0) {
			delay -= Time.deltaTime;
		}	
		else	
		if (intensity > 0) {
			intensity -= fadeSpeed * Time.deltaTime;
			light.intensity = intensity;
		}
	}
}
