using UnityEngine;

/// <summary>
/// Keeps the object from shrinking below its Awake scale: once x drops under the start value, all
/// three axes are restored.
/// </summary>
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
	
		// Only x is tested, so a shrink on y or z alone is kept.
		if(transform.localScale.x<xx){
		
		float xx2=xx;
		Vector3 s=transform.localScale;
		s.x=xx2;
		transform.localScale=s;
		
		float xx1=yy;
		s=transform.localScale;
		s.y=xx1;
		transform.localScale=s;
		
		float xx3=zz;
		s=transform.localScale;
		s.z=xx3;
		transform.localScale=s;
		
		}
		
	}
}
