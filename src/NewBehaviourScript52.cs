/*
 * Holds a zivot value, 771 by default, that zivo overwrites.
 */
using UnityEngine;

public class NewBehaviourScript52 : MonoBehaviour {
public int zivot=771;
	
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void zivo (int zi) {
	
		zivot=zi;
		
	}
}
