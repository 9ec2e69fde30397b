// Stand-in for the engine's physics, plainly: colliders are boxes or spheres in world space; each
// fixed step moves rigidbodies by their velocity (no gravity: the ground is flat) and sends
// OnTrigger…/OnCollision… for the pairs that begin, stay or end overlapping; Raycast tests the
// same shapes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16,
		FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

	public struct LayerMask
	{
		static List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }

		public static implicit operator LayerMask (int intVal) { return new LayerMask { value = intVal }; }

		/// <summary>
		/// The project's own layers take the indexes from 8 on, in the order they are first named.
		/// </summary>
		public static int NameToLayer (string layerName)
		{
			if (string.IsNullOrEmpty (layerName))
				return -1;
			int i = names.IndexOf (layerName);
			// An unknown name is given the next free layer here, while Unity returns -1 for a name
			// that no layer has.
			if (i < 0 && names.Count < 32) {
				names.Add (layerName);
				i = names.Count - 1;
			}
			return i;
		}

		public static int GetMask (params string[] layerNames)
		{
			int mask = 0;
			foreach (string n in layerNames)
				if (NameToLayer (n) >= 0)
					mask |= 1 << NameToLayer (n);
			return mask;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }

		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	/// <summary>
	/// Lacks Unity's contacts, GetContact and impulse; only the other collider and the relative
	/// velocity are filled in.
	/// </summary>
	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;

		public GameObject gameObject { get { return collider.gameObject; } }

		public Transform transform { get { return collider.transform; } }

		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;

		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody> (); } }

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		/// <summary>
		/// The shape's half size on each of its local axes, in world units; a sphere's is its radius.
		/// </summary>
		internal virtual Vector3 HalfExtents { get { return Vector3.zero; } }

		internal virtual bool IsSphere { get { return false; } }

		internal Vector3 WorldCenter { get { return transform.TransformPoint (center); } }

		internal Vector3 Axis (int i) { return transform.rotation * (i == 0 ? Vector3.right : i == 1 ? Vector3.up : Vector3.forward); }

		/// <summary>
		/// The closest point of the shape to p (p itself when inside).
		/// </summary>
		internal Vector3 Closest (Vector3 p)
		{
			Vector3 c = WorldCenter, h = HalfExtents;
			if (IsSphere) {
				Vector3 d = p - c;
				return d.magnitude <= h.x ? p : c + d.normalized * h.x;
			}
			Vector3 res = c;
			for (int i = 0; i < 3; i++) {
				float e = i == 0 ? h.x : i == 1 ? h.y : h.z;
				res += Axis (i) * Mathf.Clamp (Vector3.Dot (p - c, Axis (i)), -e, e);
			}
			return res;
		}

		internal static bool Overlap (Collider a, Collider b)
		{
			if (a.IsSphere || b.IsSphere) {
				Collider s = a.IsSphere ? a : b, o = a.IsSphere ? b : a;
				float r = s.HalfExtents.x + (o.IsSphere ? o.HalfExtents.x : 0f);
				Vector3 c = s.WorldCenter;
				return ((o.IsSphere ? o.WorldCenter : o.Closest (c)) - c).sqrMagnitude <= r * r;
			}
			// Separating axes of two oriented boxes: the 3 + 3 face normals and their 9 cross products.
			List<Vector3> axes = new List<Vector3> ();
			for (int i = 0; i < 3; i++) {
				axes.Add (a.Axis (i));
				axes.Add (b.Axis (i));
				for (int j = 0; j < 3; j++)
					axes.Add (Vector3.Cross (a.Axis (i), b.Axis (j)));
			}
			Vector3 t = b.WorldCenter - a.WorldCenter;
			foreach (Vector3 axis in axes) {
				if (axis.sqrMagnitude < 1e-8f)
					continue;
				if (Mathf.Abs (Vector3.Dot (t, axis)) > a.Radius (axis) + b.Radius (axis))
					return false;
			}
			return true;
		}

		float Radius (Vector3 axis)
		{
			Vector3 h = HalfExtents;
			return h.x * Mathf.Abs (Vector3.Dot (Axis (0), axis)) + h.y * Mathf.Abs (Vector3.Dot (Axis (1), axis)) + h.z * Mathf.Abs (Vector3.Dot (Axis (2), axis));
		}

		/// <summary>
		/// The distance along the ray to the shape's surface, or -1 when it misses.
		/// </summary>
		internal float Cast (Vector3 origin, Vector3 dir, out Vector3 normal)
		{
			normal = -dir;
			Vector3 c = WorldCenter, h = HalfExtents;
			if (IsSphere) {
				Vector3 m = origin - c;
				float b = Vector3.Dot (m, dir), q = Vector3.Dot (m, m) - h.x * h.x;
				if (q > 0f && b > 0f)
					return -1f;
				float disc = b * b - q;
				if (disc < 0f)
					return -1f;
				float d = Mathf.Max (0f, -b - Mathf.Sqrt (disc));
				normal = (origin + dir * d - c).normalized;
				return d;
			}
			float tMin = 0f, tMax = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				Vector3 axis = Axis (i);
				float e = i == 0 ? h.x : i == 1 ? h.y : h.z, o = Vector3.Dot (c - origin, axis), f = Vector3.Dot (dir, axis);
				if (Mathf.Abs (f) < 1e-8f) {
					if (Mathf.Abs (o) > e)
						return -1f;
					continue;
				}
				float t1 = (o - e) / f, t2 = (o + e) / f;
				Vector3 n = -axis * Mathf.Sign (f);
				if (t1 > t2) {
					float s = t1;
					t1 = t2;
					t2 = s;
				}
				if (t1 > tMin) {
					tMin = t1;
					normal = n;
				}
				tMax = Mathf.Min (tMax, t2);
				if (tMin > tMax)
					return -1f;
			}
			return tMin;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 HalfExtents { get { return Vector3.Scale (size, transform.lossyScale) * 0.5f; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override bool IsSphere { get { return true; } }

		internal override Vector3 HalfExtents {
			get {
				Vector3 s = transform.lossyScale;
				float r = radius * Mathf.Max (Mathf.Abs (s.x), Mathf.Max (Mathf.Abs (s.y), Mathf.Abs (s.z)));
				return new Vector3 (r, r, r);
			}
		}
	}

	/// <summary>
	/// A walking body: a box of its radius and height that moves where it is told.
	/// </summary>
	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2f;
		Vector3 lastVelocity;

		/// <summary>
		/// A box here, where Unity's controller is a capsule.
		/// </summary>
		internal override Vector3 HalfExtents { get { return Vector3.Scale (new Vector3 (radius, height * 0.5f, radius), transform.lossyScale); } }

		/// <summary>
		/// Always true here; in Unity it reports whether the last Move touched the ground.
		/// </summary>
		public bool isGrounded { get { return true; } }

		public Vector3 velocity { get { return lastVelocity; } }

		/// <summary>
		/// Moves by motion with no collision and returns nothing, while Unity's Move slides along
		/// colliders and returns CollisionFlags.
		/// </summary>
		public void Move (Vector3 motion)
		{
			transform.position += motion;
			lastVelocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
		}

		/// <summary>
		/// Moves at speed units a second over the ground; the vertical part is dropped.
		/// </summary>
		public bool SimpleMove (Vector3 speed)
		{
			// Applies no gravity and always returns true; Unity adds gravity and returns whether
			// the controller is grounded.
			Move (new Vector3 (speed.x, 0f, speed.z) * Time.deltaTime);
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f;
		/// <summary>
		/// useGravity has no effect here, and angularVelocity never turns the body, unlike Unity,
		/// which applies both in its simulation.
		/// </summary>
		public bool isKinematic, useGravity = true;
		public RigidbodyConstraints constraints;

		/// <summary>
		/// A frozen axis of position does not move.
		/// </summary>
		internal Vector3 Motion (float dt)
		{
			Vector3 v = velocity * dt;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
			return v;
		}

		public void Sleep ()
		{
			velocity = angularVelocity = Vector3.zero;
		}

		public void AddForce (Vector3 force) { AddForce (force, ForceMode.Force); }

		public void AddForce (Vector3 force, ForceMode mode)
		{
			if (isKinematic)
				return;
			float dt = Time.fixedDeltaTime;
			velocity += mode == ForceMode.Force ? force * dt / mass : mode == ForceMode.Acceleration ? force * dt
				: mode == ForceMode.Impulse ? force / mass : force;
		}
	}

	public struct SoftJointLimit
	{
		public float limit;
	}

	public class Joint : Component
	{
		/// <summary>
		/// connectedBody is never read by Step, so joints hold nothing together here, unlike
		/// Unity's joints.
		/// </summary>
		public Rigidbody connectedBody;
	}

	public class CharacterJoint : Joint
	{
		public SoftJointLimit lowTwistLimit, highTwistLimit;
	}

	public static class Physics
	{
		static Dictionary<long, bool> touching = new Dictionary<long, bool> ();
		static Dictionary<long, Collider[]> pairs = new Dictionary<long, Collider[]> ();

		static List<Collider> Colliders ()
		{
			List<Collider> res = new List<Collider> ();
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).Live)
							res.Add ((Collider)c);
			return res;
		}

		/// <summary>
		/// One fixed step: rigidbodies move, then overlapping pairs get their messages.
		/// </summary>
		internal static void Step ()
		{
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Rigidbody && !((Rigidbody)c).isKinematic)
							c.transform.position += ((Rigidbody)c).Motion (Time.fixedDeltaTime);
			List<Collider> all = Colliders ();
			int n = all.Count;
			// Each shape's body, centre and bounding radius, once a step, for the quick tests.
			Rigidbody[] bodies = new Rigidbody[n];
			bool[] moves = new bool[n];
			Vector3[] centres = new Vector3[n];
			float[] radii = new float[n];
			for (int i = 0; i < n; i++) {
				bodies [i] = all [i].attachedRigidbody;
				// Kinematic bodies and character controllers count as movers, so a pair of one of
				// them with a static collider, or two kinematic bodies, gets OnCollision messages
				// here, which Unity does not send for such pairs.
				moves [i] = all [i] is CharacterController || bodies [i] != null;
				centres [i] = all [i].WorldCenter;
				radii [i] = all [i].HalfExtents.magnitude;
			}
			HashSet<long> now = new HashSet<long> ();
			for (int i = 0; i < n; i++)
				for (int j = i + 1; j < n; j++) {
					Collider a = all [i], b = all [j];
					if (!(moves [i] || moves [j]) || (centres [i] - centres [j]).sqrMagnitude > (radii [i] + radii [j]) * (radii [i] + radii [j]))
						continue;
					if ((a.transform.root == b.transform.root && bodies [i] == bodies [j]) || !Collider.Overlap (a, b))
						continue;
					// An overlap only yields messages: nothing pushes solid colliders apart, while
					// Unity resolves the contact.
					long key = Key (a, b);
					now.Add (key);
					bool trigger = a.isTrigger || b.isTrigger;
					string stage = touching.ContainsKey (key) ? "Stay" : "Enter";
					touching [key] = trigger;
					pairs [key] = new[] { a, b };
					Send (a, b, trigger, stage);
				}
			foreach (long key in new List<long> (touching.Keys))
				if (!now.Contains (key)) {
					Collider[] p = pairs [key];
					bool trigger = touching [key];
					touching.Remove (key);
					pairs.Remove (key);
					if (!Object.IsNull (p [0]) && !Object.IsNull (p [1]))
						Send (p [0], p [1], trigger, "Exit");
				}
		}

		static long Key (Collider a, Collider b) { return ((long)a.GetInstanceID () << 32) | (uint)b.GetInstanceID (); }

		static void Send (Collider a, Collider b, bool trigger, string stage)
		{
			SendTo (a, b, trigger, stage);
			SendTo (b, a, trigger, stage);
		}

		/// <summary>
		/// To the collider's object, and to its rigidbody's object when that is another.
		/// </summary>
		static void SendTo (Collider self, Collider other, bool trigger, string stage)
		{
			object arg = other;
			if (!trigger) {
				Rigidbody ra = self.attachedRigidbody, rb = other.attachedRigidbody;
				arg = new Collision { collider = other, relativeVelocity = (rb == null ? Vector3.zero : rb.velocity) - (ra == null ? Vector3.zero : ra.velocity) };
			}
			string message = (trigger ? "OnTrigger" : "OnCollision") + stage;
			Engine.SendToObject (self.gameObject, message, arg);
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject)
				Engine.SendToObject (body.gameObject, message, arg);
		}

		internal static void Reset ()
		{
			touching.Clear ();
			pairs.Clear ();
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			RaycastHit hit;
			return Raycast (origin, direction, out hit, maxDistance, layerMask);
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast (ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		/// <summary>
		/// The nearest collider on a layer of the mask that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit ();
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			foreach (Collider c in Colliders ()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				Vector3 normal;
				// A ray starting inside a shape hits it at distance 0 here, while Unity does not
				// report colliders that contain the ray's origin.
				float d = c.Cast (origin, dir, out normal);
				if (d >= 0f && d <= best) {
					best = d;
					hitInfo = new RaycastHit { point = origin + dir * d, normal = normal, distance = d, collider = c };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
