using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript31 : MonoBehaviour {
public float vrem=2;
	// Use this for initialization
	/// <summary>
	/// Removed vrem seconds after start, 2 by default.
	/// </summary>
	public IEnumerator Start () {
		yield return new WaitForSeconds(vrem);
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
