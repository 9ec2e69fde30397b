// Stand-in for UnityEngine.GameObject: a named node of the hierarchy holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool activeSelfField = true;
		internal bool isAsset;
		internal bool keepOnLoad;
		Transform _transform;
		string _tag = "Untagged";

		/// <summary>
		/// Any int is kept here, unlike Unity, which logs an error for a layer outside 0..31.
		/// </summary>
		public int layer;

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name) : this (name, new Type[0]) { }

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			Engine.Register (this);
			bool rect = Array.Exists (components, t => t == typeof (RectTransform));
			_transform = rect ? new RectTransform () : new Transform ();
			_transform.go = this;
			this.components.Add (_transform);
			foreach (Type t in components)
				if (t != typeof (RectTransform) && t != typeof (Transform))
					AddComponent (t);
		}

		public Transform transform { get { return _transform; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any string is taken as a tag here, unlike Unity, which throws for a tag not defined in
		/// the tag manager.
		/// </summary>
		public string tag { get { return _tag; } set { _tag = value; } }

		public bool activeSelf { get { return activeSelfField; } }

		public bool activeInHierarchy {
			get { return activeSelfField && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) { Engine.SetActive (this, value); }

		/// <summary>
		/// A plain string compare, so an undefined tag just gives false here, unlike Unity, which
		/// reports the undefined tag.
		/// </summary>
		public bool CompareTag (string tag) { return _tag == tag; }

		public T AddComponent<T> () where T : Component { return (T)Engine.AddComponent (this, typeof (T)); }

		public Component AddComponent (Type type) { return Engine.AddComponent (this, type); }

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		public Component GetComponent (string type)
		{
			foreach (Component c in components)
				if (c.GetType ().Name == type && !c.destroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T> () { return Collect<T> (this, false, false, false).ToArray (); }

		public Component[] GetComponents (Type type) { return Collect<Component> (this, false, false, false, type).ToArray (); }

		public T GetComponentInChildren<T> () { return GetComponentInChildren<T> (false); }

		public T GetComponentInChildren<T> (bool includeInactive)
		{
			List<T> all = Collect<T> (this, true, false, includeInactive);
			return all.Count > 0 ? all [0] : default (T);
		}

		public Component GetComponentInChildren (Type type)
		{
			List<Component> all = Collect<Component> (this, true, false, false, type);
			return all.Count > 0 ? all [0] : null;
		}

		public T[] GetComponentsInChildren<T> () { return GetComponentsInChildren<T> (false); }

		public T[] GetComponentsInChildren<T> (bool includeInactive) { return Collect<T> (this, true, false, includeInactive).ToArray (); }

		public Component[] GetComponentsInChildren (Type type, bool includeInactive = false)
		{
			return Collect<Component> (this, true, false, includeInactive, type).ToArray ();
		}

		public T GetComponentInParent<T> ()
		{
			List<T> all = Collect<T> (this, false, true, false);
			return all.Count > 0 ? all [0] : default (T);
		}

		public T[] GetComponentsInParent<T> (bool includeInactive = false) { return Collect<T> (this, false, true, includeInactive).ToArray (); }

		internal static List<T> Collect<T> (GameObject go, bool children, bool parents, bool includeInactive, Type type = null)
		{
			List<T> res = new List<T> ();
			if (type == null)
				type = typeof (T);
			CollectInto (go, children, parents, includeInactive, type, res);
			return res;
		}

		static void CollectInto<T> (GameObject go, bool children, bool parents, bool includeInactive, Type type, List<T> res)
		{
			if ((children || parents) && !includeInactive && !go.activeInHierarchy) {
				if (parents && go.transform.parent != null)
					CollectInto (go.transform.parent.gameObject, false, true, includeInactive, type, res);
				return;
			}
			foreach (Component c in go.components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					res.Add ((T)(object)c);
			if (children)
				foreach (Transform t in go.transform.children.ToArray ())
					CollectInto (t.gameObject, true, false, includeInactive, type, res);
			if (parents && go.transform.parent != null)
				CollectInto (go.transform.parent.gameObject, false, true, includeInactive, type, res);
		}

		public void SendMessage (string methodName) { SendMessage (methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, object value) { SendMessage (methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			if (!Engine.SendToObject (this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage (string methodName) { BroadcastMessage (methodName, null, SendMessageOptions.RequireReceiver); }

		public void BroadcastMessage (string methodName, object parameter) { BroadcastMessage (methodName, parameter, SendMessageOptions.RequireReceiver); }

		public void BroadcastMessage (string methodName, SendMessageOptions options) { BroadcastMessage (methodName, null, options); }

		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in Engine.Tree (this))
				if (go.activeInHierarchy)
					received |= Engine.SendToObject (go, methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("BroadcastMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// An active object by name, or by path ("Canvas/Panel/Button"; a leading "/" starts at a root).
		/// </summary>
		public static GameObject Find (string name) { return Engine.FindByPath (name, false); }

		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }

		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] all = FindGameObjectsWithTag (tag);
			return all.Length > 0 ? all [0] : null;
		}

		/// <summary>
		/// An undefined tag yields an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			List<GameObject> res = new List<GameObject> ();
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy && go._tag == tag)
					res.Add (go);
			return res.ToArray ();
		}
	}
}
