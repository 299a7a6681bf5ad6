/*
 * Records the starting scale in Awake. Whenever the x scale falls below that value, all three axes
 * are restored to it; larger scales are left alone.
 */
using UnityEngine;

public class NewBehaviourScript56 : MonoBehaviour {
	private float xx;
	private float yy;
	private float zz;
	
	public void Awake () {
	
		xx=transform.localScale.x;
		yy=transform.localScale.y;
		zz=transform.localScale.z;
	}
	
	public void Update () {
	
		if(transform.localScale.x<xx){
		
		Vector3 s=transform.localScale;
		s.x=xx;
		transform.localScale=s;
		
		s=transform.localScale;
		s.y=yy;
		transform.localScale=s;
		
		s=transform.localScale;
		s.z=zz;
		transform.localScale=s;
		
		}
		
	}
}
