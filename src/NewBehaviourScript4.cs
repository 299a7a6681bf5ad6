/*
 * Fades this object out four seconds after it starts. Start sets a to 1, makes one alpha step and
 * one step down for the particle energies, and Update then keeps lowering alpha.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript4 : UnityEngine.MonoBehaviour {	public int a;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(4);
		a = 1;
		Color color = transform.renderer.material.color;
		color.a = Mathf.Lerp(color.a, 0.0f, Time.deltaTime);
		transform.renderer.material.color = color;
		particleEmitter.minEnergy = Mathf.Lerp(particleEmitter.minEnergy, 0.0f, Time.deltaTime);
		particleEmitter.maxEnergy = Mathf.Lerp(particleEmitter.maxEnergy, 0.0f, Time.deltaTime);
	}
	
	public virtual void Update () {
		if (a == 1) {
			Color color = transform.renderer.material.color;
			// Each frame removes a deltaTime share of the remaining alpha, about 1/60 at 60 fps,
			// so the fade slows as alpha nears 0.
			color.a = Mathf.Lerp(color.a, 0.0f, Time.deltaTime);
			transform.renderer.material.color = color;
		}
	}
}
