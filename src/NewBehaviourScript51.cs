/*
 * Points this object at the first object tagged meta that lies within ugao1 degrees of avio's
 * facing, and otherwise resets its local rotation to zero. FixedUpdate returns that target, or
 * null when none qualifies. Every 0.9 seconds the gg coroutine clears bb, so the next step zeroes
 * the rotation before searching again.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript51 : MonoBehaviour {

	public float damping=3.0f;
	public LayerMask mask;
	public float ugao1=10.0f;
	public int[] ugao;
	
	public int a=0;
	public int bb=0;
	
	public Transform avio;
	
	public float x;
	public float y;
	public float z;
	
	public Quaternion[] rotation1;
	
	public void Start () {
	
	}
	
	public GameObject FixedUpdate () {
		
		if(bb==0){
			bb=1;
			
			// Setting x, y and z one at a time leaves all three local Euler angles at 0.
			Vector3 e=transform.localEulerAngles;
			e.x=0;
			transform.localEulerAngles=e;
			e=transform.localEulerAngles;
			e.y=0;
			transform.localEulerAngles=e;
			e=transform.localEulerAngles;
			e.z=0;
			transform.localEulerAngles=e;
			
			StartCoroutine (gg());
		}
		
		x=transform.localEulerAngles.x;
		y=transform.localEulerAngles.y;
		z=transform.localEulerAngles.z;
		
		GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("meta");
		
		int br=gos.Length;
		
		// Targets are checked in the order FindGameObjectsWithTag returns them, and the first one
		// inside the cone ends the step.
		for(var i =0; i < gos.Length; i++) {
		
		// rotation1 and ugao are indexed per target, so each must hold at least as many entries as
		// there are meta-tagged objects.
		rotation1[i]=Quaternion.LookRotation(gos[i].transform.position-avio.position);
		// The angle is truncated to whole degrees. For example, 9.7 becomes 9, which passes the
		// default ugao1 of 10.
		ugao[i]=(int)Quaternion.Angle(avio.rotation,rotation1[i]);
		
		if(ugao[i]<ugao1)
		{
		a=1;
		transform.LookAt(gos[i].transform);
		return gos[i];
		
		}
		
		else
		{
		// A miss on one target clears a and zeroes the rotation before the next target is tried.
		a=0;
		Vector3 e=transform.localEulerAngles;
		e.x=0;
		transform.localEulerAngles=e;
		e=transform.localEulerAngles;
		e.y=0;
		transform.localEulerAngles=e;
		e=transform.localEulerAngles;
		e.z=0;
		transform.localEulerAngles=e;
		}
		
		}
		
		// With no meta objects the loop never runs, so the rotation is zeroed here.
		if(br==0){
		
		Vector3 e=transform.localEulerAngles;
		e.x=0;
		transform.localEulerAngles=e;
		e=transform.localEulerAngles;
		e.y=0;
		transform.localEulerAngles=e;
		e=transform.localEulerAngles;
		e.z=0;
		transform.localEulerAngles=e;
		
		}
		return null;
	}
	
	public IEnumerator gg()  {
	
		yield return new WaitForSeconds(0.9f);
		bb=0;
	
	}
}
