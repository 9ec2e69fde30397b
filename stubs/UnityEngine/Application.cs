// Stand-in for UnityEngine.Application: the loaded scene's name, LoadLevel and Quit (which ends
// the host's loop).
namespace UnityEngine
{
	public static class Application
	{
		internal static bool quitRequested;

		public static bool isPlaying { get { return true; } }

		/// <summary>
		/// The folder the build runs from.
		/// </summary>
		public static string dataPath { get { return System.AppContext.BaseDirectory.TrimEnd ('/', '\\'); } }

		public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene ().name; } }

		public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene ().buildIndex; } }

		public static void LoadLevel (string name) { SceneManagement.SceneManager.LoadScene (name); }

		public static void LoadLevel (int index) { SceneManagement.SceneManager.LoadScene (index); }

		public static void Quit () { quitRequested = true; }
	}
}
