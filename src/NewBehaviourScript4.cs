using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript4 : UnityEngine.MonoBehaviour {	public int a;
	
	public NewBehaviourScript4()
	{
	}
	
	/// <summary>
	/// Waits four seconds, takes one fade step on alpha and particle energy, then sets a so Update
	/// keeps fading the alpha.
	/// </summary>
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(4);
		a = 1;
		float lerp_target1;
		float lerp_target0;
		float Mathf_target0;
		Mathf_target0 = Time.deltaTime;
		lerp_target0 = transform.renderer.material.color.a;
		// One lerp step by deltaTime; at 60 fps alpha 1.0 becomes about 0.983, so the fade slows
		// as it nears zero.
		lerp_target1 = Mathf.Lerp(lerp_target0, 0.0f, Mathf_target0);
		var k = lerp_target1;
		Color Color_target0;
		Color_target0 = transform.renderer.material.color;
		Color_target0.a = k;
		transform.renderer.material.color = Color_target0;
		// Particle energy is eased only once here, never again in Update.
		particleEmitter.minEnergy = Mathf.Lerp(particleEmitter.minEnergy, 0.0f, Time.deltaTime);
		particleEmitter.maxEnergy = Mathf.Lerp(particleEmitter.maxEnergy, 0.0f, Time.deltaTime);
	}
	
	public virtual void Update () {
		if (a == 1) {
			float lerp_target3;
			float lerp_target2;
			float Mathf_target1;
			Mathf_target1 = Time.deltaTime;
			lerp_target2 = transform.renderer.material.color.a;
			lerp_target3 = Mathf.Lerp(lerp_target2, 0.0f, Mathf_target1);
			var k = lerp_target3;
			Color Color_target1;
			Color_target1 = transform.renderer.material.color;
			Color_target1.a = k;
			transform.renderer.material.color = Color_target1;
		}
	}
	
	public virtual void Main () {
	}
}
