// The host's side of the engine stand-in: what the engine's player does around the game's
// scripts. The example and the tests drive the game through it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Game time of one frame of the fixed-step loop, in seconds.
		/// </summary>
		public static float FrameStep = 0.02f;

		/// <summary>
		/// The file PlayerPrefs are read from and saved to; null keeps them in memory only.
		/// </summary>
		public static string PrefsFile { get { return PlayerPrefs.File; } set { PlayerPrefs.File = value; } }

		public static bool QuitRequested { get { return Application.quitRequested; } }

		/// <summary>
		/// A clean engine: no objects, scenes, loaded views, input or time, empty PlayerPrefs, and Random
		/// seeded with 0, so the tests repeat (the start seeds it afresh).
		/// </summary>
		public static void Reset ()
		{
			Engine.Reset ();
			Physics.Reset ();
			SceneManager.Reset ();
			Resources.Reset ();
			Time.Reset ();
			Input.Reset ();
			PlayerPrefs.File = null;
			Application.quitRequested = false;
			Random.InitState (0);
		}

		public static void RegisterScene (string name, Action build) { SceneManager.scenes.Add (new KeyValuePair<string, Action> (name, build)); }

		public static void LoadScene (string name) { SceneManager.LoadScene (name); }

		public static void Step () { Engine.Step (FrameStep); }

		public static void RunFrames (int frames)
		{
			for (int i = 0; i < frames && !QuitRequested; i++)
				Step ();
		}

		public static void RunSeconds (float seconds) { RunFrames (Mathf.CeilToInt (seconds / FrameStep - 1e-4f)); }

		public static void PressKey (KeyCode key) { Input.Press (key); }

		public static void SetAxis (string name, float value) { Input.axes [name] = value; }

		public static List<GameObject> Roots ()
		{
			List<GameObject> res = new List<GameObject> ();
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.transform.parent == null)
					res.Add (go);
			return res;
		}

		/// <summary>
		/// The object at a hierarchy path ("ExitGame/No"), inactive ones included.
		/// </summary>
		public static GameObject Find (string path) { return Engine.FindByPath (path, true); }

		/// <summary>
		/// Presses what the object holds, as a tap does: its pointer handlers (down, up, click),
		/// a button's onClick, a toggle's switch. False when nothing takes the click.
		/// </summary>
		public static bool Click (GameObject go)
		{
			if (go == null || !go.activeInHierarchy)
				return false;
			// A zero-scaled object has no area to tap.
			for (Transform t = go.transform; t != null; t = t.parent)
				if (t.localScale.x == 0f || t.localScale.y == 0f)
					return false;
			// Input is handled inside a frame: a scene it loads comes at the frame's end.
			Engine.inFrame = true;
			try {
				return Press (go);
			} finally {
				Engine.inFrame = false;
			}
		}

		static bool Press (GameObject go)
		{
			bool taken = false;
			EventSystems.PointerEventData data = new EventSystems.PointerEventData ();
			foreach (Component c in go.GetComponents<Component> ()) {
				Behaviour b = c as Behaviour;
				if (c.destroyed || (b != null && !b.isActiveAndEnabled) || (c is UI.Selectable && !((UI.Selectable)c).interactable))
					continue;
				if (c is EventSystems.IPointerDownHandler)
					((EventSystems.IPointerDownHandler)c).OnPointerDown (data);
				if (c is EventSystems.IPointerUpHandler)
					((EventSystems.IPointerUpHandler)c).OnPointerUp (data);
				if (c is EventSystems.IPointerClickHandler)
					((EventSystems.IPointerClickHandler)c).OnPointerClick (data);
				if (c is UI.Button)
					((UI.Button)c).onClick.Invoke ();
				if (c is UI.Toggle)
					((UI.Toggle)c).isOn = !((UI.Toggle)c).isOn;
				taken |= c is EventSystems.IEventSystemHandler || c is UI.Selectable;
			}
			return taken;
		}

		/// <summary>
		/// Runs a component's [ContextMenu(name)] command, as the editor's menu does.
		/// </summary>
		public static bool RunMenu (GameObject go, string name)
		{
			if (go == null)
				return false;
			foreach (Component c in go.GetComponents<Component> ())
				for (Type t = c.GetType (); t != null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						foreach (ContextMenu menu in m.GetCustomAttributes (typeof (ContextMenu), false))
							if (menu.menuItem == name) {
								try {
									m.Invoke (c, Array.ConvertAll (m.GetParameters (), p => p.HasDefaultValue ? p.DefaultValue : null));
								} catch (TargetInvocationException e) {
									Debug.LogException (e.InnerException);
								}
								return true;
							}
			return false;
		}
	}
}
