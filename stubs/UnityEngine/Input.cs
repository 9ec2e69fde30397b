// Stand-in for UnityEngine.Input: the keys, buttons and axes that the host sets. A pressed key is
// down for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow
	}

	public static class Input
	{
		static HashSet<KeyCode> down = new HashSet<KeyCode> (), held = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();

		/// <summary>
		/// The host's key press: down and held for the next frame, up on the one after.
		/// </summary>
		internal static void Press (KeyCode key)
		{
			down.Add (key);
			held.Add (key);
		}

		internal static void EndFrame ()
		{
			up.Clear ();
			foreach (KeyCode k in held)
				if (down.Contains (k))
					up.Add (k);
			held.ExceptWith (down);
			down.Clear ();
		}

		internal static void Reset ()
		{
			down.Clear ();
			held.Clear ();
			up.Clear ();
			axes.Clear ();
		}

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }

		public static bool GetKey (KeyCode key) { return held.Contains (key); }

		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }

		/// <summary>
		/// An axis or button as the host holds it, until set again.
		/// </summary>
		public static float GetAxis (string axisName)
		{
			float v;
			return axes.TryGetValue (axisName, out v) ? v : 0f;
		}
	}
}
