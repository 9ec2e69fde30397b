// Stand-in for UnityEngine's Mathf: plain math, as the game's scripts call it.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;
		public const float Epsilon = float.Epsilon;
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Sin (float f) { return (float)Math.Sin (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Tan (float f) { return (float)Math.Tan (f); }
		public static float Asin (float f) { return (float)Math.Asin (f); }
		public static float Acos (float f) { return (float)Math.Acos (f); }
		public static float Atan (float f) { return (float)Math.Atan (f); }
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
		public static float Pow (float f, float p) { return (float)Math.Pow (f, p); }

		public static float Abs (float f) { return Math.Abs (f); }
		public static int Abs (int value) { return Math.Abs (value); }

		public static float Min (float a, float b) { return a < b ? a : b; }
		public static int Min (int a, int b) { return a < b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }
		public static int Max (int a, int b) { return a > b ? a : b; }

		// 1 for zero and positive values, -1 for negative ones.
		public static float Sign (float f) { return f >= 0f ? 1f : -1f; }

		// Halves round to the even integer.
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }

		public static float Clamp (float value, float min, float max)
		{
			if (value < min)
				value = min;
			else if (value > max)
				value = max;
			return value;
		}

		public static int Clamp (int value, int min, int max)
		{
			if (value < min)
				value = min;
			else if (value > max)
				value = max;
			return value;
		}

		public static float Clamp01 (float value) { return Clamp (value, 0f, 1f); }

		// t is clamped to 0..1.
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }

		// Where value lies between a and b, clamped to 0..1; 0 when a equals b.
		public static float InverseLerp (float a, float b, float value)
		{
			return a != b ? Clamp01 ((value - a) / (b - a)) : 0f;
		}

		public static float MoveTowards (float current, float target, float maxDelta)
		{
			if (Math.Abs (target - current) <= maxDelta)
				return target;
			return current + Sign (target - current) * maxDelta;
		}

		// Wraps t into 0..length.
		public static float Repeat (float t, float length)
		{
			return Clamp (t - (float)Math.Floor (t / length) * length, 0f, length);
		}

		// Goes 0..length and back as t grows.
		public static float PingPong (float t, float length)
		{
			t = Repeat (t, length * 2f);
			return length - Math.Abs (t - length);
		}

		// The shortest signed difference between two angles in degrees, -180..180.
		public static float DeltaAngle (float current, float target)
		{
			float delta = Repeat (target - current, 360f);
			if (delta > 180f)
				delta -= 360f;
			return delta;
		}

		// Lerp for degrees that turns the short way round; t is clamped to 0..1.
		public static float LerpAngle (float a, float b, float t)
		{
			return a + DeltaAngle (a, b) * Clamp01 (t);
		}

		public static bool Approximately (float a, float b)
		{
			return Math.Abs (b - a) < Math.Max (1e-6f * Math.Max (Math.Abs (a), Math.Abs (b)), Epsilon * 8f);
		}
	}
}
