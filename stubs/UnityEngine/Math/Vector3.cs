// Stand-in for UnityEngine's Vector3: plain math, as the game's scripts call it.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Carries only part of Unity's Vector3: the engine's struct also has down, left, back,
	/// MoveTowards, Project, Slerp, ClampMagnitude and more, which are absent here.
	/// </summary>
	[Serializable]
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y)
		{
			this.x = x;
			this.y = y;
			z = 0f;
		}

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }

		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }

		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }

		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }

		public static Vector3 right { get { return new Vector3 (1f, 0f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public Vector3 normalized { get { return Normalize (this); } }

		// A vector shorter than 1e-5 normalizes to zero.
		public static Vector3 Normalize (Vector3 value)
		{
			float mag = value.magnitude;
			return mag > 1e-5f ? value / mag : zero;
		}

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		// t is clamped to 0..1.
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		// Unsigned angle in degrees, 0..180; 0 when either vector is (nearly) zero.
		public static float Angle (Vector3 from, Vector3 to)
		{
			double denominator = Math.Sqrt ((double)from.sqrMagnitude * to.sqrMagnitude);
			if (denominator < 1e-15)
				return 0f;
			double dot = Math.Max (-1.0, Math.Min (1.0, Dot (from, to) / denominator));
			return (float)(Math.Acos (dot) * (180.0 / Math.PI));
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 operator * (float d, Vector3 a) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		// Equal when the difference is below the engine's tolerance (1e-5).
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }

		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals (object other)
		{
			if (!(other is Vector3))
				return false;
			Vector3 v = (Vector3)other;
			return x.Equals (v.x) && y.Equals (v.y) && z.Equals (v.z);
		}

		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2) ^ (z.GetHashCode () >> 2); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}
