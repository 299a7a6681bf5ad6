/*
 * Persists across scene loads and stores string results: for Hello World!, n becomes 12, e is
 * printed, and Remove(1,6) leaves Horld!
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript11 : MonoBehaviour {
	public Transform cube1;
	public Transform cube2;
	public Transform part1;
	public int num = 0;
	public int n=0;
	public string gg;
	public void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
	public void Start () {
		string sk="Hello World!";
			n= sk.Length;
			print(sk[1]);
		gg=sk.Remove(1,6);
	}
	
	
}
