// Stand-in for UnityEngine's Quaternion: plain math, as the game's scripts call it.
using System;
using System.Globalization;

namespace UnityEngine
{
	// Left-handed, Y up; Euler angles in degrees, applied Z, then X, then Y.
	[Serializable]
	public struct Quaternion
	{
		const double Rad2Deg = 180.0 / Math.PI;
		const double Deg2Rad = Math.PI / 180.0;

		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		// Angles in 0..360.
		public Vector3 eulerAngles {
			get {
				double m10 = 2.0 * ((double)x * y + (double)w * z), m11 = 1.0 - 2.0 * ((double)x * x + (double)z * z);
				double m12 = 2.0 * ((double)y * z - (double)w * x);
				double cosX = Math.Sqrt (m10 * m10 + m11 * m11);
				double ex = Math.Atan2 (-m12, cosX), ey, ez;
				if (cosX > 1e-5) {
					ey = Math.Atan2 (2.0 * ((double)x * z + (double)w * y), 1.0 - 2.0 * ((double)x * x + (double)y * y));
					ez = Math.Atan2 (m10, m11);
				} else {
					// Gimbal lock (pitch ±90): the roll is folded into the yaw.
					ey = Math.Atan2 (-2.0 * ((double)x * z - (double)w * y), 1.0 - 2.0 * ((double)y * y + (double)z * z));
					ez = 0.0;
				}
				return new Vector3 (Positive (ex * Rad2Deg), Positive (ey * Rad2Deg), Positive (ez * Rad2Deg));
			}
		}

		static float Positive (double degrees)
		{
			if (degrees < -1e-4)
				degrees += 360.0;
			else if (degrees < 0.0)
				degrees = 0.0;
			float f = (float)degrees;
			return f >= 360f ? 0f : f;
		}

		// q = qY * qX * qZ: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			double hx = x * Deg2Rad * 0.5, hy = y * Deg2Rad * 0.5, hz = z * Deg2Rad * 0.5;
			double sx = Math.Sin (hx), cx = Math.Cos (hx);
			double sy = Math.Sin (hy), cy = Math.Cos (hy);
			double sz = Math.Sin (hz), cz = Math.Cos (hz);
			return new Quaternion (
				(float)(cy * sx * cz + sy * cx * sz),
				(float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz),
				(float)(cy * cx * cz + sy * sx * sz));
		}

		public static Quaternion Euler (Vector3 euler) { return Euler (euler.x, euler.y, euler.z); }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized;
			if (n.sqrMagnitude == 0f)
				return identity;
			double half = angle * Deg2Rad * 0.5;
			float s = (float)Math.Sin (half);
			return new Quaternion (n.x * s, n.y * s, n.z * s, (float)Math.Cos (half));
		}

		public static Quaternion LookRotation (Vector3 forward) { return LookRotation (forward, Vector3.up); }

		// z along forward, y as near to upwards as it can be; identity for a zero forward.
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			Vector3 f = forward.normalized;
			if (f.sqrMagnitude == 0f)
				return identity;
			Vector3 r = Vector3.Cross (upwards, f);
			if (r.magnitude < 1e-5f)
				return FromToRotation (Vector3.forward, f); // upwards parallel to forward
			r = r.normalized;
			Vector3 u = Vector3.Cross (f, r);
			return FromAxes (r, u, f);
		}

		// The rotation whose columns are the given right, up and forward axes.
		static Quaternion FromAxes (Vector3 r, Vector3 u, Vector3 f)
		{
			double m00 = r.x, m01 = u.x, m02 = f.x;
			double m10 = r.y, m11 = u.y, m12 = f.y;
			double m20 = r.z, m21 = u.z, m22 = f.z;
			double trace = m00 + m11 + m22;
			double qx, qy, qz, qw, s;
			if (trace > 0.0) {
				s = Math.Sqrt (trace + 1.0) * 2.0;
				qw = 0.25 * s;
				qx = (m21 - m12) / s;
				qy = (m02 - m20) / s;
				qz = (m10 - m01) / s;
			} else if (m00 > m11 && m00 > m22) {
				s = Math.Sqrt (1.0 + m00 - m11 - m22) * 2.0;
				qw = (m21 - m12) / s;
				qx = 0.25 * s;
				qy = (m01 + m10) / s;
				qz = (m02 + m20) / s;
			} else if (m11 > m22) {
				s = Math.Sqrt (1.0 + m11 - m00 - m22) * 2.0;
				qw = (m02 - m20) / s;
				qx = (m01 + m10) / s;
				qy = 0.25 * s;
				qz = (m12 + m21) / s;
			} else {
				s = Math.Sqrt (1.0 + m22 - m00 - m11) * 2.0;
				qw = (m10 - m01) / s;
				qx = (m02 + m20) / s;
				qy = (m12 + m21) / s;
				qz = 0.25 * s;
			}
			return Normalize (new Quaternion ((float)qx, (float)qy, (float)qz, (float)qw));
		}

		// Shortest rotation from one direction to another; half a turn about up when opposite.
		public static Quaternion FromToRotation (Vector3 from, Vector3 to)
		{
			from = from.normalized;
			to = to.normalized;
			float dot = Vector3.Dot (from, to);
			if (dot < -0.999999f)
				return AngleAxis (180f, Math.Abs (from.y) < 0.9f ? Vector3.up : Vector3.right);
			Vector3 c = Vector3.Cross (from, to);
			return Normalize (new Quaternion (c.x, c.y, c.z, 1f + dot));
		}

		// Assumes a unit rotation, as the engine does.
		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }

		static float Dot (Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		static Quaternion Normalize (Quaternion q)
		{
			float mag = (float)Math.Sqrt (Dot (q, q));
			if (mag < 1e-5f)
				return identity;
			return new Quaternion (q.x / mag, q.y / mag, q.z / mag, q.w / mag);
		}

		// Angle in degrees between two rotations, 0..180.
		public static float Angle (Quaternion a, Quaternion b)
		{
			float dot = Math.Min (Math.Abs (Dot (a, b)), 1f);
			return dot > 1f - 1e-6f ? 0f : (float)(Math.Acos (dot) * 2.0 * Rad2Deg);
		}

		// Normalized linear blend on the shorter path; t is clamped to 0..1.
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			if (Dot (a, b) < 0f)
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			return Normalize (new Quaternion (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t));
		}

		// Spherical blend on the shorter path; t is clamped to 0..1.
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) { return SlerpUnclamped (a, b, Mathf.Clamp01 (t)); }

		static Quaternion SlerpUnclamped (Quaternion a, Quaternion b, float t)
		{
			double dot = Dot (a, b);
			if (dot < 0.0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double wa, wb;
			if (dot > 0.9995) {
				wa = 1.0 - t;
				wb = t;
			} else {
				double theta = Math.Acos (Math.Min (dot, 1.0));
				double sin = Math.Sin (theta);
				wa = Math.Sin ((1.0 - t) * theta) / sin;
				wb = Math.Sin (t * theta) / sin;
			}
			return Normalize (new Quaternion ((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w)));
		}

		// Turns from towards to by at most maxDegreesDelta; a negative delta turns away.
		public static Quaternion RotateTowards (Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = Angle (from, to);
			if (angle == 0f)
				return to;
			return SlerpUnclamped (from, to, Math.Min (1f, maxDegreesDelta / angle));
		}

		// Rotation a applied after rotation b.
		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			// v + 2w(q×v) + 2q×(q×v)
			float tx = 2f * (q.y * v.z - q.z * v.y);
			float ty = 2f * (q.z * v.x - q.x * v.z);
			float tz = 2f * (q.x * v.y - q.y * v.x);
			return new Vector3 (
				v.x + q.w * tx + (q.y * tz - q.z * ty),
				v.y + q.w * ty + (q.z * tx - q.x * tz),
				v.z + q.w * tz + (q.x * ty - q.y * tx));
		}

		// Equal when they are (nearly) the same rotation, as the engine compares.
		public static bool operator == (Quaternion a, Quaternion b) { return Dot (a, b) > 1f - 1e-6f; }

		public static bool operator != (Quaternion a, Quaternion b) { return !(a == b); }

		public override bool Equals (object other)
		{
			if (!(other is Quaternion))
				return false;
			Quaternion q = (Quaternion)other;
			return x.Equals (q.x) && y.Equals (q.y) && z.Equals (q.z) && w.Equals (q.w);
		}

		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2) ^ (z.GetHashCode () >> 2) ^ (w.GetHashCode () >> 1); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
	}
}
