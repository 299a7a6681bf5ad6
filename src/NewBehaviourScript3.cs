using UnityEngine;
using System.Collections;
[System.Serializable]
public class NewBehaviourScript3 : MonoBehaviour {

	
	public float vreme=8;
	
/// <summary>
/// Self-destructs vreme seconds after start, 8 by default.
/// </summary>
public IEnumerator Start () {
	yield return new WaitForSeconds(vreme);
	Destroy(gameObject);
		
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	
}
