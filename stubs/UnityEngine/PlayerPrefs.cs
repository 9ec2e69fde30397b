// Stand-in for UnityEngine.PlayerPrefs: kept in memory, and saved to a file when the host names
// one (Host.PrefsFile).
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();
		static bool dirty;
		static string file;

		internal static string File {
			get { return file; }
			set {
				file = value;
				values.Clear ();
				if (file == null || !System.IO.File.Exists (file))
					return;
				// Each value is kept as its type's letter, a colon and the value: "i:3", "f:0.5", "s:car1".
				foreach (KeyValuePair<string, string> p in JsonSerializer.Deserialize<Dictionary<string, string>> (System.IO.File.ReadAllText (file))) {
					string v = p.Value.Substring (2);
					values [p.Key] = p.Value [0] == 'i' ? (object)int.Parse (v, CultureInfo.InvariantCulture) : p.Value [0] == 'f' ? (object)float.Parse (v, CultureInfo.InvariantCulture) : v;
				}
			}
		}

		static void Set (string key, object value)
		{
			values [key] = value;
			dirty = true;
		}

		static T Get<T> (string key, T defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is T ? (T)v : defaultValue;
		}

		public static void SetInt (string key, int value) { Set (key, value); }

		public static void SetFloat (string key, float value) { Set (key, value); }

		public static void SetString (string key, string value) { Set (key, value); }

		public static int GetInt (string key) { return Get (key, 0); }

		public static int GetInt (string key, int defaultValue) { return Get (key, defaultValue); }

		public static float GetFloat (string key) { return Get (key, 0f); }

		public static float GetFloat (string key, float defaultValue) { return Get (key, defaultValue); }

		public static string GetString (string key) { return Get (key, ""); }

		public static string GetString (string key, string defaultValue) { return Get (key, defaultValue); }

		public static bool HasKey (string key) { return values.ContainsKey (key); }

		public static void DeleteKey (string key) { dirty |= values.Remove (key); }

		public static void DeleteAll ()
		{
			values.Clear ();
			dirty = true;
		}

		public static void Save ()
		{
			dirty = false;
			// With no file named, saved values last only as long as this process, unlike Unity,
			// which writes them to the platform's storage.
			if (file == null)
				return;
			Dictionary<string, string> copy = new Dictionary<string, string> ();
			foreach (KeyValuePair<string, object> p in values)
				copy [p.Key] = (p.Value is int ? "i:" : p.Value is float ? "f:" : "s:") + System.Convert.ToString (p.Value, CultureInfo.InvariantCulture);
			System.IO.File.WriteAllText (file, JsonSerializer.Serialize (copy));
		}

		internal static void AutoSave ()
		{
			if (dirty)
				Save ();
		}
	}
}
