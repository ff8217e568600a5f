// Stand-in for the Unity engine (UnityEngine): plain physics on collider bounds, without a physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		bool enabledFlag = true;
		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
		public bool isTrigger;
		protected virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		protected virtual Vector3 LocalSize { get { return Vector3.one; } }
		/// <summary>The world bounds of the collider's box, turned and scaled with its transform.</summary>
		public Bounds bounds {
			get {
				Transform t = transform;
				Vector3 half = Vector3.Scale (LocalSize, t.lossyScale) * 0.5f;
				Quaternion r = t.rotation;
				Vector3 ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
				Vector3 ext = new Vector3 (
					Math.Abs (ax.x) * Math.Abs (half.x) + Math.Abs (ay.x) * Math.Abs (half.y) + Math.Abs (az.x) * Math.Abs (half.z),
					Math.Abs (ax.y) * Math.Abs (half.x) + Math.Abs (ay.y) * Math.Abs (half.y) + Math.Abs (az.y) * Math.Abs (half.z),
					Math.Abs (ax.z) * Math.Abs (half.x) + Math.Abs (ay.z) * Math.Abs (half.y) + Math.Abs (az.z) * Math.Abs (half.z));
				return new Bounds (t.TransformPoint (LocalCenter), ext * 2f);
			}
		}
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody r = t.GetComponent<Rigidbody> ();
					if (r) return r;
				}
				return null;
			}
		}
		internal bool Live { get { return !destroyed && enabledFlag && gameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalSize { get { return size; } }
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public struct LayerMask
	{
		static readonly string[] builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		/// <summary>The project's layers after Unity's eight built-in ones (the game's tag manager settings).</summary>
		static readonly string[] user = { "Target" };
		public static int NameToLayer (string name)
		{
			int i = Array.IndexOf (builtin, name);
			if (i >= 0 && name.Length > 0) return i;
			i = Array.IndexOf (user, name);
			return i < 0 ? -1 : 8 + i;
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();

		static List<Collider> LiveColliders ()
		{
			return Engine.Active<Collider> ().Where (c => c.Live).ToList ();
		}

		/// <summary>One fixed step: bodies move by their velocity, then overlapping bounds send trigger and collision messages.</summary>
		internal static void Step (float dt)
		{
			// Bodies move only by their velocity. Unlike Unity, this stub has no gravity, drag or
			// contact response, so colliders that overlap stay overlapped until a script moves
			// them.
			foreach (Rigidbody r in Engine.Active<Rigidbody> ().ToList ())
				if (!r.isKinematic && r.velocity != Vector3.zero) r.transform.position += r.velocity * dt;
			List<Collider> cs = LiveColliders ();
			Bounds[] bounds = cs.Select (c => c.bounds).ToArray ();
			Rigidbody[] bodies = cs.Select (c => c.attachedRigidbody).ToArray ();
			var now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++) {
					Rigidbody ra = bodies [i], rb = bodies [j];
					// A pair is skipped when neither collider has a Rigidbody, or both share one.
					// A trigger on an object with no body is therefore only reported against a
					// collider that has one.
					if (ReferenceEquals (ra, null) && ReferenceEquals (rb, null) || ReferenceEquals (ra, rb) || !bounds [i].Intersects (bounds [j])) continue;
					now.Add (Tuple.Create (cs [i], cs [j]));
				}
			foreach (var p in now.ToList ()) {
				if (!p.Item1.Live || !p.Item2.Live) continue;
				bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
				if (touching.Contains (p)) Notify (p, trigger ? "OnTriggerStay" : "OnCollisionStay", trigger);
				else Notify (p, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger);
			}
			foreach (var p in touching.Where (p => !now.Contains (p)).ToList ()) {
				if (p.Item1.destroyed || p.Item2.destroyed) continue;
				bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
				Notify (p, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger);
			}
			touching = now;
		}
		static void Notify (Tuple<Collider, Collider> p, string message, bool trigger)
		{
			Deliver (p.Item1, p.Item2, message, trigger);
			Deliver (p.Item2, p.Item1, message, trigger);
		}
		static void Deliver (Collider self, Collider other, string message, bool trigger)
		{
			if (!self.gameObject.activeInHierarchy) return;
			object arg = trigger ? (object)other : new Collision { collider = other };
			Engine.SendTo (self.gameObject, message, arg);
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject && body.gameObject.activeInHierarchy)
				Engine.SendTo (body.gameObject, message, arg);
		}
		internal static void Reset () { touching.Clear (); }

		static bool InMask (Collider c, int mask) { return (mask & (1 << c.gameObject.layer)) != 0; }
		static float? Hit (Bounds b, Vector3 o, Vector3 d)
		{
			if (b.Contains (o)) return null;
			float tmin = 0, tmax = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-8f) {
					if (o [i] < b.min [i] || o [i] > b.max [i]) return null;
					continue;
				}
				float t1 = (b.min [i] - o [i]) / d [i], t2 = (b.max [i] - o [i]) / d [i];
				tmin = Math.Max (tmin, Math.Min (t1, t2));
				tmax = Math.Min (tmax, Math.Max (t1, t2));
				if (tmin > tmax) return null;
			}
			return tmin;
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			float best = distance;
			bool any = false;
			foreach (Collider c in LiveColliders ()) {
				if (!InMask (c, layerMask)) continue;
				float? t = Hit (c.bounds, origin, d);
				if (t == null || t.Value > best) continue;
				best = t.Value;
				any = true;
				// The normal is the reversed ray direction, not the surface normal Unity reports.
				// The point lies on the bounds box, not on the collider's shape.
				hitInfo = new RaycastHit { collider = c, distance = best, point = origin + d * best, normal = -d };
			}
			return any;
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit h;
			return Raycast (origin, direction, out h, distance, layerMask);
		}
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast (ray.origin, ray.direction, out hitInfo, distance, layerMask);
		}
		public static Collider[] OverlapSphere (Vector3 position, float radius, int layerMask = -1)
		{
			// Distance is measured to the world bounds box, so a turned BoxCollider can be
			// reported inside a radius where Unity's exact shape test would leave it out.
			return LiveColliders ().Where (c => InMask (c, layerMask) && Distance (c.bounds, position) <= radius).ToArray ();
		}
		static float Distance (Bounds b, Vector3 p)
		{
			Vector3 q = new Vector3 (Mathf.Clamp (p.x, b.min.x, b.max.x), Mathf.Clamp (p.y, b.min.y, b.max.y), Mathf.Clamp (p.z, b.min.z, b.max.z));
			return Vector3.Distance (p, q);
		}
	}
}
