/*
 * Moves the camera in LateUpdate, so it uses the target's pose after this frame's movement. It
 * eases its own yaw and pitch toward the target's. It then places itself height above the target
 * and distance back along that eased direction, and looks at the target. SetTarget changes which
 * transform it follows.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow1 : MonoBehaviour
{
	public Transform target;
	private int g;	
	public float distanc=12.0f;
	public float distance=10.0f;
	public float height=5.0f;
	public float heightDamping=2.0f;
	public float rotationDamping=3.0f;
 
	void LateUpdate ()
	{		
		if (target) {
			float  wantedRotationAngle = target.eulerAngles.y;
			// wantedHeight holds the target's pitch angle, not a height.
			float  wantedHeight = target.eulerAngles.x;
			
			float  currentRotationAngle = transform.eulerAngles.y;
			float  currentHeight = transform.eulerAngles.x;
			
			
			// LerpAngle takes the short way round, so easing from 350 to 10 degrees passes through
			// 0 rather than 180.
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			currentHeight = Mathf.LerpAngle (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
 
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			Quaternion currentHeight1 = Quaternion.Euler (currentHeight,0,0);
 
			transform.position = target.position;
			Vector3 pos=transform.position;
			pos.y=transform.position.y+height;
			transform.position=pos;
			// Forward is rotated by pitch and then by yaw. With zero pitch the camera sits
			// distance units straight behind the target, level with the raised point.
			transform.position -= currentRotation * currentHeight1 * Vector3.forward * distance;
			
			transform.LookAt (target);
		}
	}
	
	public  void  SetTarget ( Transform t  ){
	
	target=t;
	
	}
}
