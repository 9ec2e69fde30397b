// Stand-in for UnityEngine.Object: the base of every engine object. A destroyed object compares
// equal to null, as in the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal int instanceId = ++nextId;
		internal bool destroyed;
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		public int GetInstanceID () { return instanceId; }

		internal static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }

		public static implicit operator bool (Object o) { return !IsNull (o); }

		public static bool operator == (Object a, Object b)
		{
			bool an = IsNull (a), bn = IsNull (b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public override bool Equals (object other)
		{
			if (ReferenceEquals (other, null))
				return IsNull (this);
			Object o = other as Object;
			return !ReferenceEquals (o, null) && this == o;
		}

		public override int GetHashCode () { return instanceId; }

		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }

		public static void Destroy (Object obj) { Engine.Destroy (obj, 0f); }

		public static void Destroy (Object obj, float t) { Engine.Destroy (obj, t); }

		public static void DestroyImmediate (Object obj) { Engine.DestroyNow (obj); }

		/// <summary>
		/// allowDestroyingAssets is ignored and the object is destroyed either way, while Unity
		/// refuses to destroy an asset unless this flag is true.
		/// </summary>
		public static void DestroyImmediate (Object obj, bool allowDestroyingAssets) { Engine.DestroyNow (obj); }

		public static void DontDestroyOnLoad (Object target) { Engine.KeepOnLoad (target); }

		public static Object Instantiate (Object original) { return Engine.Instantiate (original, null, false, null, null); }

		public static Object Instantiate (Object original, Transform parent) { return Engine.Instantiate (original, parent, false, null, null); }

		public static Object Instantiate (Object original, Transform parent, bool instantiateInWorldSpace) { return Engine.Instantiate (original, parent, instantiateInWorldSpace, null, null); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate (original, null, true, position, rotation); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation, Transform parent) { return Engine.Instantiate (original, parent, true, position, rotation); }

		public static T Instantiate<T> (T original) where T : Object { return (T)Engine.Instantiate (original, null, false, null, null); }

		public static T Instantiate<T> (T original, Transform parent) where T : Object { return (T)Engine.Instantiate (original, parent, false, null, null); }

		public static T Instantiate<T> (T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Engine.Instantiate (original, parent, worldPositionStays, null, null); }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Instantiate (original, null, true, position, rotation); }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Engine.Instantiate (original, parent, true, position, rotation); }

		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType (typeof (T)); }

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			List<T> res = new List<T> ();
			foreach (Object o in FindObjectsOfType (typeof (T)))
				res.Add ((T)o);
			return res.ToArray ();
		}

		public static Object FindObjectOfType (Type type)
		{
			Object[] all = FindObjectsOfType (type);
			return all.Length > 0 ? all [0] : null;
		}

		/// <summary>
		/// Active scene objects only: GameObjects that are active in the hierarchy, and their
		/// components.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> res = new List<Object> ();
			foreach (GameObject go in Engine.SceneObjects ()) {
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType (go))
					res.Add (go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c) && !c.destroyed)
						res.Add (c);
			}
			return res.ToArray ();
		}
	}
}
