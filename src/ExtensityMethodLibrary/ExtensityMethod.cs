using System;
using System.Collections.Generic;
using UnityEngine;

namespace ExtensityMethodLibrary
{
	/// <summary>
	/// Helpers the scripts share: hierarchy paths, destroying, list cleaning, lookups by type name.
	/// </summary>
	public static class ExtensityMethod
	{
		/// <summary>
		/// The hierarchy path "Root/Child/Target"; without the root's name when includeRoot is
		/// false (the path Find takes from the root).
		/// </summary>
		public static string GetPath (this Transform target, bool includeRoot)
		{
			string path = null;
			for (Transform t = target; t != null; t = t.parent)
				if (includeRoot || t.parent != null)
					path = path == null ? t.name : t.name + "/" + path;
			return path ?? string.Empty;
		}

		/// <summary>
		/// Destroy while playing, DestroyImmediate in the editor.
		/// </summary>
		public static void DestroyObject (this GameObject target)
		{
			if (target == null)
				return;
			if (Application.isPlaying)
				UnityEngine.Object.Destroy (target);
			else
				UnityEngine.Object.DestroyImmediate (target);
		}

		/// <summary>
		/// SetActive only when the state changes.
		/// </summary>
		public static void ToggleOjectActive (this GameObject target, bool flag)
		{
			UnlockTypePanel.ToggleOjectActive (target, flag);
		}

		/// <summary>
		/// Drops the destroyed or missing items (a missing list becomes an empty one).
		/// </summary>
		public static void ClearNullItem<T> (ref List<T> list) where T : UnityEngine.Object
		{
			if (list == null)
				list = new List<T> ();
			else
				list.RemoveAll (item => item == null);
		}

		/// <summary>
		/// Destroys the items' objects and empties the list.
		/// </summary>
		public static void ClearListItemGameObject<T> (ref List<T> list) where T : Component
		{
			if (list == null) {
				list = new List<T> ();
				return;
			}
			foreach (T item in list)
				if (item != null)
					item.gameObject.DestroyObject ();
			list.Clear ();
		}

		/// <summary>
		/// Orders by name, ascending.
		/// </summary>
		public static int NameIncreaseComparison<T> (T a, T b) where T : UnityEngine.Object
		{
			return string.CompareOrdinal (a.name, b.name);
		}

		/// <summary>
		/// The first component under root (itself included) whose type has that name.
		/// </summary>
		public static Component GetComponentInChildren (GameObject root, string typeName, bool includeInactive)
		{
			List<Component> list = GetComponentsInChildren (root, typeName, includeInactive);
			return list.Count > 0 ? list [0] : null;
		}

		public static List<Component> GetComponentsInChildren (GameObject root, string typeName, bool includeInactive)
		{
			List<Component> res = new List<Component> ();
			if (root != null)
				foreach (Component c in root.GetComponentsInChildren<Component> (includeInactive))
					if (c.GetType ().Name == typeName || c.GetType ().FullName == typeName)
						res.Add (c);
			return res;
		}
	}
}
