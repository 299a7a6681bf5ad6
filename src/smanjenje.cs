using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on "slovko" and "cent". On slovo's "Star" it waits a frame, so that the balls have come under
/// this object, then scales it by a tenth about its own position: the balls, laid a unit a pixel,
/// then sit on the page a tenth of a unit apart.
/// </summary>
public class smanjenje : MonoBehaviour {
	public IEnumerator Star () {
		yield return null;
		transform.localScale = transform.localScale * 0.1f;
	}
}
