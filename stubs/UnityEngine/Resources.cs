// Stand-in for UnityEngine.Resources: views (prefabs) come from the project's view builders,
// text data from the files under src/Resources copied beside the build, and art, which is
// missing, loads as a blank placeholder named after its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Marks a static method that builds the view (prefab) loaded from this Resources path; a
	/// method that serves several paths takes the path as its one parameter.
	/// </summary>
	[AttributeUsage (AttributeTargets.Method, AllowMultiple = true)]
	public class ResourcesViewAttribute : Attribute
	{
		public string path;

		public ResourcesViewAttribute (string path) { this.path = path; }
	}

	public static class Resources
	{
		static Dictionary<string, MethodInfo> views = new Dictionary<string, MethodInfo> ();
		static HashSet<Assembly> scanned = new HashSet<Assembly> ();
		static Dictionary<string, Object> loaded = new Dictionary<string, Object> ();
		static readonly Type[] art = { typeof (AudioClip), typeof (Mesh), typeof (Sprite), typeof (Texture), typeof (Material) };

		/// <summary>
		/// The builder of a view; assemblies loaded since the last look are searched on a miss.
		/// </summary>
		static MethodInfo FindView (string path)
		{
			MethodInfo res;
			if (views.TryGetValue (path, out res))
				return res;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (!scanned.Add (a) || a.IsDynamic || a.FullName.StartsWith ("System") || a.FullName.StartsWith ("Microsoft") || a.FullName.StartsWith ("xunit"))
					continue;
				Type[] types;
				try {
					types = a.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					types = Array.FindAll (e.Types, t => t != null);
				}
				foreach (Type t in types)
					foreach (MethodInfo m in t.GetMethods (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						foreach (ResourcesViewAttribute v in m.GetCustomAttributes (typeof (ResourcesViewAttribute), false))
							views [v.path] = m;
			}
			views.TryGetValue (path, out res);
			return res;
		}

		static string TextFile (string path)
		{
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources");
			foreach (string ext in new[] { ".json", ".txt", ".bytes", ".xml", ".csv" }) {
				string file = Path.Combine (dir, path + ext);
				if (File.Exists (file))
					return file;
			}
			return null;
		}

		public static Object Load (string path) { return Load (path, typeof (Object)); }

		public static T Load<T> (string path) where T : Object { return (T)Load (path, typeof (T)); }

		public static Object Load (string path, Type systemTypeInstance)
		{
			Object res;
			if (!loaded.TryGetValue (path, out res)) {
				MethodInfo view = FindView (path);
				string file = view == null ? TextFile (path) : null;
				if (view != null) {
					Engine.assetDepth++;
					try {
						res = (GameObject)view.Invoke (null, view.GetParameters ().Length == 1 ? new object[] { path } : null);
					} finally {
						Engine.assetDepth--;
					}
				} else if (file != null) {
					res = new TextAsset (File.ReadAllText (file));
				}
				if (res != null) {
					res.name = Path.GetFileName (path);
					loaded [path] = res;
				}
			}
			if (res is GameObject && typeof (Component).IsAssignableFrom (systemTypeInstance))
				return ((GameObject)res).GetComponent (systemTypeInstance);
			if (res != null && systemTypeInstance.IsInstanceOfType (res))
				return res;
			// An untyped load of art gets a blank texture, the art the game loads that way.
			Type blankType = systemTypeInstance == typeof (Object) && res == null ? typeof (Texture) : systemTypeInstance;
			if (Array.Exists (art, t => t == blankType)) {
				Object blank = (Object)Activator.CreateInstance (blankType, true);
				blank.name = Path.GetFileName (path);
				return blank;
			}
			return null;
		}

		internal static void Reset () { loaded.Clear (); }
	}

	public class TextAsset : Object
	{
		string _text;

		public TextAsset () : this ("") { }

		public TextAsset (string text) { _text = text; }

		public string text { get { return _text; } }

		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes (_text); } }
	}

	/// <summary>
	/// Art: a blank placeholder, as the game's art is missing.
	/// </summary>
	public class Mesh : Object { }

	public class AudioClip : Object { }
}
