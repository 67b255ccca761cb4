// Stand-in for the Unity engine's physics: box colliders, ray casts, trigger/collision messages, rigidbody bookkeeping, layers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;

		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public class Collider : Component
	{
		public bool isTrigger;

		public bool enabled { get; set; } = true;

		// World-space axis-aligned box around the collider.
		public Bounds bounds
		{
			get
			{
				Vector3 c, e;
				Vector3[] axes;
				if (!WorldBox(out c, out axes, out e)) return new Bounds(transform.position, Vector3.zero);
				Vector3 ext = new Vector3(0f, 0f, 0f);
				for (int i = 0; i < 3; i++)
				{
					Vector3 a = axes[i] * (i == 0 ? e.x : i == 1 ? e.y : e.z);
					ext += new Vector3(Math.Abs(a.x), Math.Abs(a.y), Math.Abs(a.z));
				}
				return new Bounds(c, ext * 2f);
			}
		}

		// The collider as an oriented box: world center, unit axes, half extents. False for shapes without a box.
		internal virtual bool WorldBox(out Vector3 center, out Vector3[] axes, out Vector3 halfExtents)
		{
			center = halfExtents = Vector3.zero;
			axes = null;
			return false;
		}

		// Entry distance of the ray (unit direction) into the box; rays starting inside miss, as in Unity.
		internal bool Cast(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 c, e;
			Vector3[] axes;
			if (!WorldBox(out c, out axes, out e)) return false;
			float tMin = 0f, tMax = maxDistance;
			bool inside = true;
			Vector3 d = c - ray.origin;
			for (int i = 0; i < 3; i++)
			{
				float half = i == 0 ? e.x : i == 1 ? e.y : e.z;
				float o = Vector3.Dot(axes[i], d), f = Vector3.Dot(axes[i], ray.direction);
				if (Math.Abs(o) >= half) inside = false;
				if (Math.Abs(f) < 1E-09f)
				{
					if (Math.Abs(o) > half) return false;
					continue;
				}
				float t1 = (o - half) / f, t2 = (o + half) / f;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				if (t1 > tMin) tMin = t1;
				if (t2 < tMax) tMax = t2;
				if (tMin > tMax) return false;
			}
			if (inside) return false;
			hit.collider = this;
			hit.distance = tMin;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override bool WorldBox(out Vector3 c, out Vector3[] axes, out Vector3 halfExtents)
		{
			Transform t = transform;
			Quaternion r = t.rotation;
			Vector3 s = t.lossyScale;
			c = t.position + r * Vector3.Scale(s, center);
			axes = new[] { r * Vector3.right, r * Vector3.up, r * Vector3.forward };
			halfExtents = Vector3.Scale(s, size) * 0.5f;
			halfExtents = new Vector3(Math.Abs(halfExtents.x), Math.Abs(halfExtents.y), Math.Abs(halfExtents.z));
			return true;
		}
	}

	/// <summary>
	/// Carries only the other collider; Unity's Collision also reports contacts, relative velocity,
	/// impulse and the rigidbody, which this stub does not have.
	/// </summary>
	public class Collision
	{
		internal Collision(Collider other) { collider = other; }

		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	/// <summary>
	/// Only Impulse is defined, with Unity's value of 1; Unity also has Force, Acceleration and
	/// VelocityChange, and in AddForce any other value counts as a force applied over one frame.
	/// </summary>
	public enum ForceMode { Impulse = 1 }

	public class Rigidbody : Component
	{
		public bool isKinematic;

		public Vector3 velocity { get; set; }

		// Bookkeeping only: an impulse (or a force over one frame) changes the velocity of a unit mass; nothing moves.
		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}

		public void Sleep() { velocity = Vector3.zero; }
	}

	public struct LayerMask
	{
		// Unity's built-in layers, then the project's user layers from 8.
		static readonly Dictionary<string, int> layers = new Dictionary<string, int> {
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 },
			{ "Building", 8 }, { "FriendGUI", 9 }, { "GUI", 10 },
		};

		public static int NameToLayer(string layerName)
		{
			int layer;
			return layerName != null && layers.TryGetValue(layerName, out layer) ? layer : -1;
		}
	}

	public static class Physics
	{
		const int IgnoreRaycastLayer = 2;

		// Pairs touching at the end of the last step, in the order they were first found.
		static readonly List<KeyValuePair<Collider, Collider>> touching = new List<KeyValuePair<Collider, Collider>>();

		// Enabled colliders on active scene objects, in creation order.
		static List<Collider> Live()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Runtime.Objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Collider c in go.GetComponents<Collider>())
					if (c.enabled) list.Add(c);
			}
			return list;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (RaycastHit h in Cast(ray, distance))
			{
				if (!found || h.distance < hitInfo.distance) hitInfo = h;
				found = true;
			}
			return found;
		}

		public static RaycastHit[] RaycastAll(Ray ray) { return Cast(ray, float.PositiveInfinity).ToArray(); }

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(start, end - start), out hitInfo, Vector3.Distance(start, end));
		}

		static List<RaycastHit> Cast(Ray ray, float distance)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			if (ray.direction == Vector3.zero) return hits;
			foreach (Collider c in Live())
			{
				RaycastHit h;
				if (c.gameObject.layer != IgnoreRaycastLayer && c.Cast(ray, distance, out h)) hits.Add(h);
			}
			return hits;
		}

		// One step after FixedUpdate: Enter/Stay/Exit messages for overlapping colliders where one side is a
		// trigger (OnTrigger*, with the other collider) or has a Rigidbody (OnCollision*, with a Collision).
		internal static void Simulate()
		{
			List<Collider> live = Live();
			// Overlap is tested on these world-aligned bounds, not on the boxes themselves, so
			// rotated boxes can count as touching where Unity's exact shapes would not.
			List<Bounds> boxes = live.ConvertAll(c => c.bounds);
			List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < live.Count; i++)
			{
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (a.gameObject == b.gameObject || !Overlap(boxes[i], boxes[j])) continue;
					// Unity sends trigger and collision messages only when at least one side has a
					// Rigidbody; here a trigger alone is enough, so two colliders without any
					// Rigidbody still get OnTrigger messages when one of them is a trigger.
					if (a.isTrigger || b.isTrigger || a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
						now.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			}
			List<KeyValuePair<string, KeyValuePair<Collider, Collider>>> messages = new List<KeyValuePair<string, KeyValuePair<Collider, Collider>>>();
			foreach (var p in now)
				messages.Add(new KeyValuePair<string, KeyValuePair<Collider, Collider>>(IndexOf(touching, p) >= 0 ? "Stay" : "Enter", p));
			foreach (var p in touching)
				if (IndexOf(now, p) < 0) messages.Add(new KeyValuePair<string, KeyValuePair<Collider, Collider>>("Exit", p));
			touching.Clear();
			touching.AddRange(now);
			foreach (var m in messages)
			{
				Collider a = m.Value.Key, b = m.Value.Value;
				bool trigger = a.isTrigger || b.isTrigger;
				Send(a, b, trigger, m.Key);
				Send(b, a, trigger, m.Key);
			}
		}

		static void Send(Collider to, Collider other, bool trigger, string phase)
		{
			if (to == null || other == null) return;
			if (trigger)
				to.gameObject.SendMessage("OnTrigger" + phase, other, SendMessageOptions.DontRequireReceiver);
			else
				to.gameObject.SendMessage("OnCollision" + phase, new Collision(other), SendMessageOptions.DontRequireReceiver);
		}

		static int IndexOf(List<KeyValuePair<Collider, Collider>> list, KeyValuePair<Collider, Collider> p)
		{
			return list.FindIndex(q => (ReferenceEquals(q.Key, p.Key) && ReferenceEquals(q.Value, p.Value))
				|| (ReferenceEquals(q.Key, p.Value) && ReferenceEquals(q.Value, p.Key)));
		}

		// Boxes touching within 0.01 (a contact margin) count as overlapping.
		static bool Overlap(Bounds a, Bounds b)
		{
			const float margin = 0.01f;
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			return amin.x <= bmax.x + margin && bmin.x <= amax.x + margin
				&& amin.y <= bmax.y + margin && bmin.y <= amax.y + margin
				&& amin.z <= bmax.z + margin && bmin.z <= amax.z + margin;
		}

		internal static void Reset() { touching.Clear(); }
	}
}
