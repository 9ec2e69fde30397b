// Stand-in for DOTween's shortcut extension methods: the tweens that move, scale, rotate, colour,
// fade and shake the engine's objects; each one's target is the object it is called on, so
// DOKill and DOTween.Kill find it by that object.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		internal static float[] ToFloats (Vector3 v) { return new float[] { v.x, v.y, v.z }; }

		internal static float[] ToFloats (Color c) { return new float[] { c.r, c.g, c.b, c.a }; }

		internal static Vector3 ToVector3 (float[] v) { return new Vector3 (v [0], v [1], v [2]); }

		internal static Color ToColor (float[] v) { return new Color (v [0], v [1], v [2], v [3]); }

		static Tweener To (Object target, System.Func<Vector3> getter, System.Action<Vector3> setter, Vector3 endValue, float duration, bool snapping)
		{
			Tweener t = new Tweener (target, () => ToFloats (getter ()), v => setter (ToVector3 (v)), ToFloats (endValue), duration);
			t.snapping = snapping;
			return t;
		}

		static Tweener To (Object target, System.Func<Color> getter, System.Action<Color> setter, Color endValue, float duration)
		{
			return new Tweener (target, () => ToFloats (getter ()), v => setter (ToColor (v)), ToFloats (endValue), duration);
		}

		public static Tweener DOMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return To (target, () => target.position, v => target.position = v, endValue, duration, snapping);
		}

		/// <summary>
		/// Moves y only; x and z stay free for others to change meanwhile.
		/// </summary>
		public static Tweener DOMoveY (this Transform target, float endValue, float duration, bool snapping = false)
		{
			Tweener t = new Tweener (target, () => new float[] { target.position.y }, v => {
				Vector3 p = target.position;
				p.y = v [0];
				target.position = p;
			}, new float[] { endValue }, duration);
			t.snapping = snapping;
			return t;
		}

		public static Tweener DOLocalMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return To (target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
		}

		public static Tweener DOScale (this Transform target, Vector3 endValue, float duration)
		{
			return To (target, () => target.localScale, v => target.localScale = v, endValue, duration, false);
		}

		/// <summary>
		/// Turns each local Euler angle the short way to its end, or by the full amount when relative.
		/// </summary>
		public static Tweener DOLocalRotate (this Transform target, Vector3 endValue, float duration)
		{
			Tweener t = To (target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration, false);
			t.angles = true;
			return t;
		}

		public static Tweener DOAnchorPos3D (this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return To (target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, endValue, duration, snapping);
		}

		public static Tweener DOSizeDelta (this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			return To (target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, snapping);
		}

		public static Tweener DOColor (this Graphic target, Color endValue, float duration)
		{
			return To (target, () => target.color, v => target.color = v, endValue, duration);
		}

		public static Tweener DOColor (this SpriteRenderer target, Color endValue, float duration)
		{
			return To (target, () => target.color, v => target.color = v, endValue, duration);
		}

		public static Tweener DOColor (this Material target, Color endValue, float duration)
		{
			return To (target, () => target.color, v => target.color = v, endValue, duration);
		}

		public static Tweener DOColor (this Light target, Color endValue, float duration)
		{
			return To (target, () => target.color, v => target.color = v, endValue, duration);
		}

		public static Tweener DOFade (this CanvasGroup target, float endValue, float duration)
		{
			return new Tweener (target, () => new float[] { target.alpha }, v => target.alpha = v [0], new float[] { endValue }, duration);
		}

		/// <summary>
		/// Moves through the points from where the object is, at an even speed; CatmullRom curves
		/// through them, Linear goes straight from point to point. The object is not turned.
		/// </summary>
		public static Tweener DOPath (this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
		{
			List<Vector3> points = new List<Vector3> ();
			return new Tweener (target, () => {
				points.Clear ();
				points.Add (target.position);
				foreach (Vector3 p in path)
					if (p != points [points.Count - 1])
						points.Add (p);
				return new float[] { 0f };
			}, v => target.position = PathPoint (points, pathType == PathType.CatmullRom, Mathf.Clamp01 (v [0])), new float[] { 1f }, duration);
		}

		static Vector3 PathPoint (List<Vector3> p, bool curve, float k)
		{
			if (p.Count < 2)
				return p [0];
			float d = 0f;
			for (int i = 1; i < p.Count; i++)
				d += Vector3.Distance (p [i - 1], p [i]);
			d *= k;
			int s = 0;
			for (; s < p.Count - 2 && d > Vector3.Distance (p [s], p [s + 1]); s++)
				d -= Vector3.Distance (p [s], p [s + 1]);
			float len = Vector3.Distance (p [s], p [s + 1]), u = len > 0f ? Mathf.Clamp01 (d / len) : 1f;
			Vector3 a = p [Mathf.Max (s - 1, 0)], b = p [s], c = p [s + 1], e = p [Mathf.Min (s + 2, p.Count - 1)];
			if (!curve)
				return b + (c - b) * u;
			return 0.5f * (2f * b + (c - a) * u + (2f * a - 5f * b + 4f * c - e) * (u * u) + (3f * b - a - 3f * c + e) * (u * u * u));
		}

		/// <summary>
		/// Shakes the local position back and forth about where it was, weaker each swing, vibrato
		/// swings a second, each turned from the opposite way by up to randomness degrees; it ends
		/// back at the start.
		/// </summary>
		public static Tweener DOShakePosition (this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping)
		{
			Vector3[] points = null;
			Tweener t = new Tweener (target, () => {
				int n = Mathf.Max (2, Mathf.RoundToInt (vibrato * duration));
				points = new Vector3[n + 1];
				points [0] = points [n] = target.localPosition;
				float angle = Random.Range (0f, 360f);
				for (int i = 1; i < n; i++) {
					angle += 180f + Random.Range (-randomness, randomness);
					points [i] = points [0] + Quaternion.Euler (0f, 0f, angle) * Vector3.right * (strength * (n - i) / (n - 1));
				}
				return new float[] { 0f };
			}, v => {
				float f = Mathf.Clamp01 (v [0]) * (points.Length - 1);
				int i = Mathf.Min ((int)f, points.Length - 2);
				Vector3 p = points [i] + (points [i + 1] - points [i]) * (f - i);
				target.localPosition = snapping ? new Vector3 (Mathf.RoundToInt (p.x), Mathf.RoundToInt (p.y), Mathf.RoundToInt (p.z)) : p;
			}, new float[] { 1f }, duration);
			t.ease = Ease.Linear;
			return t;
		}

		/// <summary>
		/// Kills the tweens made on this component, completing them first when asked.
		/// </summary>
		public static int DOKill (this Component target, bool complete = false) { return DOTween.Kill (target, complete); }
	}
}
