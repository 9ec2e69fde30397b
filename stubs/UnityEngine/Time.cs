// Stand-in for UnityEngine.Time: every value comes from the host's fixed-step frame loop, never
// from the wall clock, so every run repeats.
namespace UnityEngine
{
	public static class Time
	{
		static float _time, _deltaTime, _unscaledTime, _unscaledDeltaTime, _fixedTime, _levelLoadTime;
		static int _frameCount;
		internal static float fixedAccum;
		internal static bool inFixed;

		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		public static float time { get { return inFixed ? _fixedTime : _time; } }

		public static float deltaTime { get { return inFixed ? fixedDeltaTime : _deltaTime; } }

		public static float unscaledTime { get { return _unscaledTime; } }

		public static float unscaledDeltaTime { get { return _unscaledDeltaTime; } }

		/// <summary>
		/// Unlike Unity, where this is wall-clock time, this stub returns the stepped unscaled
		/// time, so it changes only when a frame advances.
		/// </summary>
		public static float realtimeSinceStartup { get { return _unscaledTime; } }

		public static float fixedTime { get { return _fixedTime; } }

		public static float timeSinceLevelLoad { get { return _time - _levelLoadTime; } }

		public static int frameCount { get { return _frameCount; } }

		internal static void Advance (float dt)
		{
			_frameCount++;
			_unscaledDeltaTime = dt;
			_unscaledTime += dt;
			_deltaTime = dt * timeScale;
			_time += _deltaTime;
		}

		internal static void FixedAdvance () { _fixedTime += fixedDeltaTime; }

		internal static void LevelLoaded () { _levelLoadTime = _time; }

		internal static void Reset ()
		{
			_time = _deltaTime = _unscaledTime = _unscaledDeltaTime = _fixedTime = _levelLoadTime = fixedAccum = 0f;
			_frameCount = 0;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			inFixed = false;
		}
	}
}
