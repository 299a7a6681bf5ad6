/*
 * Each LateUpdate this casts a ray up to 1800 units along avio's forward on the mask layers. On a
 * hit a is 1; otherwise a is 0 and the local angles reset to zero.
 */
using UnityEngine;

[System.Serializable]
public class avionnisan : MonoBehaviour {
	public float damping=3;
	public LayerMask mask;
	public float ugao1=10;
	public float ugao;
	public int a;
	public Transform avio;
	public void Start () {
	}
	public void LateUpdate () {
	RaycastHit hit;
	Ray ddr = new Ray(avio.position, avio.forward);
	if (Physics.Raycast(ddr, out hit, 1800f, mask.value))
	{a=1;
	// The hit object's pivot may lie off the ray, so it locks only within ugao1 degrees. A pivot
	// 50 units to the side at 1000 units is about 2.9 degrees away.
	Quaternion rotation = Quaternion.LookRotation(hit.transform.position - avio.position);
	ugao=Quaternion.Angle(avio.rotation, rotation);  
	if (ugao<ugao1)
	   transform.LookAt(hit.transform);
	}
	else
	{
	a=0;
	Vector3 eulerAngles=transform.localEulerAngles;
	eulerAngles.x=0;
	transform.localEulerAngles=eulerAngles;
	eulerAngles=transform.localEulerAngles;
	eulerAngles.y=0;
	transform.localEulerAngles=eulerAngles;
	eulerAngles=transform.localEulerAngles;
	eulerAngles.z=0;
	transform.localEulerAngles=eulerAngles;
	}
	}
}
