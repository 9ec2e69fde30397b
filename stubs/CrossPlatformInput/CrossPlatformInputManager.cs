// Stand-in for the standard assets' cross-platform input: axes and buttons read the host's input
// (UnityEngine.Input, which the example's `axis NAME V` command sets), so the host's command stands
// for the touch controls; a script may zero an axis (out of fuel), which then reads 0 whatever the
// host holds.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		// A zeroed axis: the frame it was zeroed in; the zero holds through the next frame, so a
		// script that zeroes it every Update keeps it zero for every reader, whatever their order.
		static Dictionary<string, int> zeroed = new Dictionary<string, int> ();
		static int lastFrame;

		static bool Zeroed (string name)
		{
			// A frame count that went back means the engine was reset: nothing set before holds.
			if (Time.frameCount < lastFrame)
				zeroed.Clear ();
			lastFrame = Time.frameCount;
			int frame;
			return zeroed.TryGetValue (name, out frame) && Time.frameCount - frame <= 1;
		}

		public static float GetAxis (string name) { return Zeroed (name) ? 0f : Input.GetAxis (name); }

		/// <summary>
		/// A button is held while the host holds its axis at a value other than 0.
		/// </summary>
		public static bool GetButton (string name) { return Input.GetAxis (name) != 0f; }

		/// <summary>
		/// Releases the axis: it reads 0 for this frame and the next, whatever the host holds.
		/// </summary>
		public static void SetAxisZero (string name)
		{
			Zeroed (name);
			zeroed [name] = Time.frameCount;
		}
	}
}
