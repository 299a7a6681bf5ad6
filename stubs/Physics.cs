// Stand-in for Unity's physics (UnityEngine.Physics, Collider, BoxCollider, Rigidbody, Ray,
// RaycastHit, LayerMask): raycasts against boxes through their transforms, rigidbodies moved by
// their velocity, and OnCollisionEnter / OnTriggerStay sent for overlapping boxes. No collision
// response and no gravity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider?.transform; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (var t = transform; t != null; t = t.parent)
					if (t.go.rigidbody) return t.go.rigidbody;
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		// The box in world space: its centre, unit axes and half sizes.
		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		internal Vector3[] Axes { get { var r = transform.rotation; return new[] { r * new Vector3(1, 0, 0), r * new Vector3(0, 1, 0), r * Vector3.forward }; } }
		internal Vector3 Half { get { var s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }

		/// <summary>The entry point of a ray that starts outside the box, within max.</summary>
		internal bool Raycast(Ray ray, float max, out RaycastHit hit)
		{
			hit = default;
			var axes = Axes;
			var half = Half;
			var d = ray.origin - WorldCenter;
			float enter = 0, exit = max;
			int face = -1;
			float sign = 0;
			for (int i = 0; i < 3; i++)
			{
				float h = i == 0 ? half.x : i == 1 ? half.y : half.z;
				float o = Vector3.Dot(d, axes[i]), v = Vector3.Dot(ray.direction, axes[i]);
				if (Math.Abs(v) < 1e-9f)
				{
					if (Math.Abs(o) > h) return false;
					continue;
				}
				float t1 = (-h - o) / v, t2 = (h - o) / v;
				float near = Math.Min(t1, t2), far = Math.Max(t1, t2);
				if (near > enter) { enter = near; face = i; sign = v > 0 ? -1 : 1; }
				exit = Math.Min(exit, far);
				if (enter > exit) return false;
			}
			if (face < 0) return false;
			hit.distance = enter;
			hit.point = ray.origin + ray.direction * enter;
			hit.normal = axes[face] * sign;
			hit.collider = this;
			return true;
		}

		/// <summary>Separating-axis test of two oriented boxes.</summary>
		internal bool Overlaps(BoxCollider other)
		{
			var a = Axes;
			var b = other.Axes;
			var ha = Half;
			var hb = other.Half;
			var d = other.WorldCenter - WorldCenter;
			if (d.magnitude > ha.magnitude + hb.magnitude) return false;
			var tests = new List<Vector3>(a.Concat(b));
			foreach (var x in a)
				foreach (var y in b)
				{
					var c = Vector3.Cross(x, y);
					if (c.sqrMagnitude > 1e-8f) tests.Add(c.normalized);
				}
			foreach (var axis in tests)
			{
				float ra = ha.x * Math.Abs(Vector3.Dot(a[0], axis)) + ha.y * Math.Abs(Vector3.Dot(a[1], axis)) + ha.z * Math.Abs(Vector3.Dot(a[2], axis));
				float rb = hb.x * Math.Abs(Vector3.Dot(b[0], axis)) + hb.y * Math.Abs(Vector3.Dot(b[1], axis)) + hb.z * Math.Abs(Vector3.Dot(b[2], axis));
				if (Math.Abs(Vector3.Dot(d, axis)) > ra + rb) return false;
			}
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		internal Vector3 force;

		/// <summary>Applied over the next physics step, on a mass of 1.</summary>
		public void AddForce(Vector3 force) { this.force += force; }
	}

	public static class Physics
	{
		internal const int DefaultRaycastLayers = ~(1 << 2);
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Only BoxCollider components take part in raycasts and contacts here, unlike Unity, which
		/// tests every kind of collider.
		/// </summary>
		static List<BoxCollider> Boxes()
		{
			return Host.Live().SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		/// <summary>The nearest box on the ray within distance, on a layer in the mask.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default;
			bool found = false;
			foreach (var box in Boxes())
				if ((layerMask & (1 << box.go.layer)) != 0 && box.Raycast(ray, distance, out var h) && (!found || h.distance < hitInfo.distance))
				{
					hitInfo = h;
					found = true;
				}
			return found;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add((collider1, collider2));
			ignored.Add((collider2, collider1));
		}

		/// <summary>One fixed step: rigidbodies move, then overlapping pairs get their messages.</summary>
		internal static void Step(float dt)
		{
			foreach (var rb in Host.Live().SelectMany(g => g.components.OfType<Rigidbody>()).Where(r => !r.isKinematic).ToList())
			{
				rb.velocity += rb.force * dt;
				rb.force = Vector3.zero;
				rb.transform.position += rb.velocity * dt;
			}
			var boxes = Boxes();
			var bodies = boxes.Select(c => c.attachedRigidbody).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					bool trigger = a.isTrigger || b.isTrigger;
					bool moving = trigger ? ra || rb : ra && !ra.isKinematic || rb && !rb.isKinematic;
					if (!moving || ra == rb || ignored.Contains((a, b)) || !a.Overlaps(b)) continue;
					// Only OnTriggerStay is sent, and it is sent on every step while the pair
					// overlaps. Unlike Unity, OnTriggerEnter and OnTriggerExit are never sent
					// here.
					if (trigger)
					{
						a.go.SendMessage("OnTriggerStay", b, SendMessageOptions.DontRequireReceiver);
						b.go.SendMessage("OnTriggerStay", a, SendMessageOptions.DontRequireReceiver);
						continue;
					}
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					// The message carries null rather than a Collision with contact data, unlike
					// Unity. OnCollisionStay and OnCollisionExit are never sent here.
					a.go.SendMessage("OnCollisionEnter", null, SendMessageOptions.DontRequireReceiver);
					b.go.SendMessage("OnCollisionEnter", null, SendMessageOptions.DontRequireReceiver);
				}
			touching = now;
		}

		internal static void Reset()
		{
			ignored.Clear();
			touching.Clear();
		}
	}
}
