// Stand-in for the engine's coroutine types: what a script's IEnumerator yields to wait.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string method;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal object wait;
		internal int yieldFrame;
		internal float resumeAt;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }

		public bool MoveNext () { return keepWaiting; }

		public void Reset () { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		internal float seconds;
		float until = -1f;

		public WaitForSecondsRealtime (float time) { seconds = time; }

		/// <summary>
		/// The deadline is never cleared, so a reused instance no longer waits; Unity's resets it
		/// when each wait ends.
		/// </summary>
		public override bool keepWaiting {
			get {
				if (until < 0f)
					until = Time.unscaledTime + seconds;
				return Time.unscaledTime < until;
			}
		}
	}
}
