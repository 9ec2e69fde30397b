// Stand-in for DOTween (DG.Tweening): tweens, sequences and delayed calls that run on the engine's
// frame loop. A hidden "[DOTween]" object's Update advances every live tween by Time.deltaTime,
// or by Time.unscaledDeltaTime after SetUpdate(true). A tween starts on the frame after the one
// that made it, takes its start value then, and moves to its end over its duration with its ease,
// delay, loops and relative mode. A tween whose target object was destroyed is killed quietly.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T> ();

	public delegate void DOSetter<in T> (T pNewValue);

	/// <summary>
	/// The hidden driver; a clean engine (Host.Reset) destroys it, and every tween with it.
	/// </summary>
	internal class DOTweenComponent : MonoBehaviour
	{
		void Update () { DOTween.Update (); }

		void OnDestroy () { DOTween.Clear (this); }
	}
}

namespace DG.Tweening
{
	public delegate void TweenCallback ();

	/// <summary>
	/// Linear, then In, Out and InOut of each family in turn.
	/// </summary>
	public enum Ease
	{
		Unset, Linear,
		InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
		InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
		InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
		InBounce, OutBounce, InOutBounce
	}

	public enum LoopType { Restart, Yoyo, Incremental }

	public enum PathType { Linear, CatmullRom }

	public enum PathMode { Ignore, Full3D }

	public abstract class Tween
	{
		internal object target, id;
		internal float delay, duration, time;
		internal int loops = 1, createdFrame;
		internal LoopType loopType;
		internal Ease ease = Ease.OutQuad;
		internal AnimationCurve curve;
		internal bool relative, unscaled, started, complete, active = true;
		internal TweenCallback onComplete, onStart, onUpdate;

		internal float fullDuration { get { return loops < 0 ? float.PositiveInfinity : delay + duration * loops; } }

		internal abstract void Startup ();

		internal abstract void Render (int loop, float pos, bool done);

		internal virtual bool TargetGone ()
		{
			Object o = target as Object;
			return (object)o != null && o == null;
		}

		/// <summary>
		/// Sets the tween to a time from its creation (delay included), firing its callbacks.
		/// </summary>
		internal void Goto (float to)
		{
			time = to;
			if (to < delay)
				return;
			if (!started) {
				started = true;
				Startup ();
				if (onStart != null)
					onStart ();
			}
			float p = to - delay;
			bool done = loops >= 0 && p >= duration * loops - 1e-4f;
			int loop = done ? loops - 1 : duration > 0f ? (int)(p / duration) : 0;
			Render (loop, done ? duration : Mathf.Min (p - loop * duration, duration), done);
			if (onUpdate != null)
				onUpdate ();
			if (!done)
				complete = false;
			else if (!complete) {
				complete = true;
				if (DOTween.Remove (this))
					active = false;
				if (onComplete != null)
					onComplete ();
			}
		}

		/// <summary>
		/// The eased share of the way from start to end at pos in the loop; Yoyo plays odd loops back.
		/// </summary>
		internal float Fraction (int loop, float pos, bool done)
		{
			float t = done || duration <= 0f ? 1f : pos / duration;
			if (loopType == LoopType.Yoyo && loop % 2 == 1)
				t = 1f - t;
			if (curve != null)
				return curve.keys.Length == 0 ? 0f : curve.Evaluate (t * Mathf.Max (curve.keys [curve.keys.Length - 1].time, 0f));
			return t <= 0f || t >= 1f ? t : Evaluate (ease, t);
		}

		public void Kill (bool complete = false)
		{
			if (!active)
				return;
			if (complete)
				Complete ();
			active = false;
			DOTween.Remove (this);
		}

		/// <summary>
		/// Jumps to the end and completes; an endless loop has no end and is left as it is.
		/// </summary>
		public void Complete ()
		{
			if (active && loops >= 0)
				Goto (fullDuration);
		}

		static float Evaluate (Ease ease, float t)
		{
			if (ease == Ease.Linear)
				return t;
			int k = (ease == Ease.Unset ? Ease.OutQuad : ease) - Ease.InSine, family = k / 3;
			switch (k % 3) {
			case 0:
				return In (family, t, false);
			case 1:
				return 1f - In (family, 1f - t, false);
			default:
				return t < 0.5f ? In (family, 2f * t, true) / 2f : 1f - In (family, 2f - 2f * t, true) / 2f;
			}
		}

		/// <summary>
		/// The In ease of a family; InOut eases overshoot a little more (Back) and swing slower (Elastic).
		/// </summary>
		static float In (int family, float t, bool inOut)
		{
			switch (family) {
			case 0:
				return 1f - Mathf.Cos (t * Mathf.PI / 2f);
			case 5:
				return t <= 0f ? 0f : Mathf.Pow (2f, 10f * (t - 1f));
			case 6:
				return 1f - Mathf.Sqrt (Mathf.Max (0f, 1f - t * t));
			case 7:
				float period = inOut ? 0.45f : 0.3f;
				return t <= 0f || t >= 1f ? t : -Mathf.Pow (2f, 10f * (t - 1f)) * Mathf.Sin ((t - 1f - period / 4f) * 2f * Mathf.PI / period);
			case 8:
				float s = inOut ? 2.5949095f : 1.70158f;
				return t * t * ((s + 1f) * t - s);
			case 9:
				return 1f - OutBounce (1f - t);
			default:
				return Mathf.Pow (t, family + 1);
			}
		}

		static float OutBounce (float t)
		{
			if (t < 1f / 2.75f)
				return 7.5625f * t * t;
			if (t < 2f / 2.75f)
				return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f)
				return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		}
	}

	/// <summary>
	/// Moves a value of a few floats (a position, a colour, an alpha) from its start to its end.
	/// </summary>
	public class Tweener : Tween
	{
		internal System.Func<float[]> getter;
		internal System.Action<float[]> setter;
		internal float[] end, start, change;
		internal bool angles, snapping;

		internal Tweener (object target, System.Func<float[]> getter, System.Action<float[]> setter, float[] end, float duration)
		{
			this.target = target;
			this.getter = getter;
			this.setter = setter;
			this.end = end;
			this.duration = duration;
			DOTween.Add (this);
		}

		internal override void Startup ()
		{
			start = getter ();
			change = new float[start.Length];
			for (int i = 0; i < start.Length; i++) {
				change [i] = relative ? end [i] : end [i] - start [i];
				if (angles && !relative)
					change [i] = Mathf.Repeat (change [i] + 180f, 360f) - 180f;
			}
		}

		internal override void Render (int loop, float pos, bool done)
		{
			float k = Fraction (loop, pos, done) + (loopType == LoopType.Incremental ? loop : 0);
			float[] v = new float[start.Length];
			for (int i = 0; i < v.Length; i++)
				v [i] = snapping ? (float)System.Math.Round (start [i] + change [i] * k) : start [i] + change [i] * k;
			setter (v);
		}
	}

	/// <summary>
	/// Tweens played one after another; it eases and loops as a whole (Linear unless set).
	/// </summary>
	public sealed class Sequence : Tween
	{
		internal List<Tween> children = new List<Tween> ();
		internal List<float> starts = new List<float> ();
		float last;
		int lastLoop;

		internal Sequence ()
		{
			ease = Ease.Linear;
			DOTween.Add (this);
		}

		internal override void Startup () { }

		internal override bool TargetGone ()
		{
			foreach (Tween t in children)
				if (t.TargetGone ())
					return true;
			return false;
		}

		internal override void Render (int loop, float pos, bool done)
		{
			if (loop != lastLoop) {
				float end = loopType == LoopType.Yoyo && lastLoop % 2 == 1 ? 0f : duration;
				Seek (last, end);
				last = loopType == LoopType.Yoyo ? end : 0f;
				if (loopType != LoopType.Yoyo)
					Seek (end, 0f);
				lastLoop = loop;
			}
			float to = Fraction (loop, pos, done) * duration;
			Seek (last, to);
			last = to;
		}

		/// <summary>
		/// Plays the children that the stretch from..to crosses, in the order it crosses them.
		/// </summary>
		void Seek (float from, float to)
		{
			bool forward = to >= from;
			for (int n = 0; n < children.Count; n++) {
				int i = forward ? n : children.Count - 1 - n;
				float s = starts [i], e = s + children [i].fullDuration;
				if (s <= Mathf.Max (from, to) && e >= Mathf.Min (from, to))
					children [i].Goto (Mathf.Clamp (to - s, 0f, e - s));
			}
		}
	}

	public static class DOTween
	{
		static List<Tween> tweens = new List<Tween> ();
		static DOTweenComponent driver;

		internal static void Add (Tween t)
		{
			if (driver == null) {
				tweens.Clear ();
				GameObject go = new GameObject ("[DOTween]");
				Object.DontDestroyOnLoad (go);
				driver = go.AddComponent<DOTweenComponent> ();
			}
			t.createdFrame = Time.frameCount;
			tweens.Add (t);
		}

		internal static bool Remove (Tween t) { return tweens.Remove (t); }

		internal static void Clear (DOTweenComponent gone)
		{
			if (ReferenceEquals (gone, driver))
				tweens.Clear ();
		}

		internal static void Update ()
		{
			foreach (Tween t in tweens.ToArray ()) {
				if (!t.active || t.createdFrame >= Time.frameCount)
					continue;
				try {
					if (t.TargetGone ())
						t.Kill ();
					else
						t.Goto (t.time + (t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime));
				} catch (System.Exception e) {
					Debug.LogException (e);
					t.Kill ();
				}
			}
		}

		public static Sequence Sequence () { return new Sequence (); }

		public static Tweener To (DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return new Tweener (null, () => new float[] { getter () }, v => setter (v [0]), new float[] { endValue }, duration);
		}

		public static Tweener To (DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
		{
			return new Tweener (null, () => new float[] { getter () }, v => setter (Mathf.RoundToInt (v [0])), new float[] { endValue }, duration);
		}

		public static Tweener To (DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			return new Tweener (null, () => ShortcutExtensions.ToFloats (getter ()), v => setter (ShortcutExtensions.ToColor (v)), ShortcutExtensions.ToFloats (endValue), duration);
		}

		/// <summary>
		/// Kills the tweens whose target or id is targetOrId, completing them first when asked.
		/// </summary>
		public static int Kill (object targetOrId, bool complete = false)
		{
			if (targetOrId == null)
				return 0;
			int n = 0;
			foreach (Tween t in tweens.ToArray ())
				if (t.active && (ReferenceEquals (t.target, targetOrId) || (t.id != null && t.id.Equals (targetOrId)))) {
					t.Kill (complete);
					n++;
				}
			return n;
		}
	}

	public static class DOVirtual
	{
		/// <summary>
		/// Calls back after delay seconds; unscaled time unless ignoreTimeScale is false.
		/// </summary>
		public static Tween DelayedCall (float delay, TweenCallback callback, bool ignoreTimeScale = true)
		{
			Tweener t = new Tweener (null, () => new float[0], v => { }, new float[0], delay);
			t.unscaled = ignoreTimeScale;
			t.onComplete = callback;
			return t;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T> (this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			t.curve = null;
			return t;
		}

		public static T SetEase<T> (this T t, AnimationCurve animCurve) where T : Tween
		{
			t.curve = animCurve;
			return t;
		}

		/// <summary>
		/// -1 loops for ever; 0 plays once.
		/// </summary>
		public static T SetLoops<T> (this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
		{
			t.loops = loops < 0 ? -1 : Mathf.Max (loops, 1);
			t.loopType = loopType;
			return t;
		}

		public static T SetDelay<T> (this T t, float delay) where T : Tween
		{
			t.delay = delay;
			return t;
		}

		/// <summary>
		/// The end value becomes an offset from the start value.
		/// </summary>
		public static T SetRelative<T> (this T t, bool isRelative = true) where T : Tween
		{
			t.relative = isRelative;
			return t;
		}

		/// <summary>
		/// True runs the tween on unscaled time, so it plays on while Time.timeScale is 0.
		/// </summary>
		public static T SetUpdate<T> (this T t, bool isIndependentUpdate) where T : Tween
		{
			t.unscaled = isIndependentUpdate;
			return t;
		}

		public static T SetId<T> (this T t, object id) where T : Tween
		{
			t.id = id;
			return t;
		}

		public static T OnStart<T> (this T t, TweenCallback action) where T : Tween
		{
			t.onStart = action;
			return t;
		}

		public static T OnUpdate<T> (this T t, TweenCallback action) where T : Tween
		{
			t.onUpdate = action;
			return t;
		}

		public static T OnComplete<T> (this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		/// <summary>
		/// Moves the tween into the sequence, after what it already holds.
		/// </summary>
		public static Sequence Append (this Sequence s, Tween t)
		{
			if (!t.active || t.started)
				return s;
			DOTween.Remove (t);
			s.starts.Add (s.duration);
			s.children.Add (t);
			s.duration += t.fullDuration;
			return s;
		}
	}
}
