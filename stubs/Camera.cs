// Stand-in for Unity's UnityEngine.Camera: a perspective camera (60 degrees vertical, near 0.3,
// far 1000) that maps between the world and the screen, the main one being the camera tagged
// "MainCamera".
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		internal float fieldOfView = 60, near = 0.3f, far = 1000;

		public static Camera main
		{
			get { return Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
		}

		float Tan { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>Screen pixels from the bottom left, and the depth in front of the camera in z.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((p.x / (p.z * Tan * Aspect) + 1) / 2 * Screen.width, (p.y / (p.z * Tan) + 1) / 2 * Screen.height, p.z);
		}

		/// <summary>The ray from the near plane through a screen point.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			var d = new Vector3((2 * position.x / Screen.width - 1) * Tan * Aspect, (2 * position.y / Screen.height - 1) * Tan, 1);
			var r = transform.rotation;
			return new Ray(transform.position + r * (d * near), r * d);
		}

		/// <summary>Whether a point lies inside the main camera's view.</summary>
		internal static bool Sees(Vector3 position)
		{
			var cam = main;
			if (!cam) return false;
			var s = cam.WorldToScreenPoint(position);
			return s.z > cam.near && s.z < cam.far && s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height;
		}
	}
}
