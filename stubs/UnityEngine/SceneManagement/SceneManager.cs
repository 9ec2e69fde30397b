// Stand-in for UnityEngine.SceneManagement: the host registers a builder per scene name; loading
// a scene destroys what DontDestroyOnLoad does not keep and runs the builder.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }

		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		static Scene active = new Scene { name = "", buildIndex = -1 };

		public static Scene GetActiveScene () { return active; }

		/// <summary>
		/// Inside a frame the load happens at the frame's end, as in the engine; outside one, at once.
		/// </summary>
		public static void LoadScene (string sceneName)
		{
			if (Engine.inFrame)
				Engine.pendingScene = sceneName;
			else
				Load (sceneName);
		}

		public static void LoadScene (int sceneBuildIndex)
		{
			if (sceneBuildIndex >= 0 && sceneBuildIndex < scenes.Count)
				LoadScene (scenes [sceneBuildIndex].Key);
			else
				Debug.LogError ("Scene with build index " + sceneBuildIndex + " couldn't be loaded");
		}

		internal static void Load (string sceneName)
		{
			int index = scenes.FindIndex (s => s.Key == sceneName);
			if (index < 0) {
				Debug.LogError ("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.transform.parent == null && !go.keepOnLoad)
					Engine.DestroyNow (go);
			active = new Scene { name = sceneName, buildIndex = index };
			Time.LevelLoaded ();
			Engine.BeginDefer ();
			Engine.buildingScene = true;
			try {
				scenes [index].Value ();
			} finally {
				Engine.buildingScene = false;
				Engine.EndDefer ();
			}
		}

		internal static void Reset ()
		{
			scenes.Clear ();
			active = new Scene { name = "", buildIndex = -1 };
		}
	}
}
