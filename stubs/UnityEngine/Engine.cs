// The engine stand-in's runtime: the scene's objects, script messages, Invoke, coroutines, the
// fixed-step frame loop and Instantiate. The host drives it through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		static List<Component> deferred = new List<Component> ();
		internal static int deferDepth, assetDepth;
		internal static bool inFrame, buildingScene;
		internal static string pendingScene;
		static List<Object> destroyQueue = new List<Object> ();
		static List<KeyValuePair<float, Object>> delayedDestroys = new List<KeyValuePair<float, Object>> ();
		static List<Coroutine> coroutines = new List<Coroutine> ();
		static List<InvokeCall> invokes = new List<InvokeCall> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		class InvokeCall
		{
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		internal static void Reset ()
		{
			// What an OnDestroy makes while the scene is cleared goes too.
			for (int round = 0; round < 10 && objects.Count > 0; round++)
				foreach (GameObject go in objects.ToArray ())
					DestroyNow (go);
			objects.Clear ();
			deferred.Clear ();
			deferDepth = assetDepth = 0;
			inFrame = false;
			pendingScene = null;
			destroyQueue.Clear ();
			delayedDestroys.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
		}

		/// <summary>
		/// Removes by reference: destroyed objects compare equal to each other.
		/// </summary>
		static void RemoveRef<T> (List<T> list, T item)
		{
			int i = list.FindIndex (x => ReferenceEquals (x, item));
			if (i >= 0)
				list.RemoveAt (i);
		}

		internal static IEnumerable<GameObject> SceneObjects () { return objects.ToArray (); }

		internal static IEnumerable<GameObject> Tree (GameObject root)
		{
			yield return root;
			foreach (Transform c in root.transform.children.ToArray ())
				foreach (GameObject go in Tree (c.gameObject))
					yield return go;
		}

		internal static void Register (GameObject go)
		{
			if (assetDepth > 0)
				go.isAsset = true;
			else
				objects.Add (go);
		}

		#region Messages

		static MethodInfo FindMethod (Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue (key, out m))
				return m;
			for (Type t = type; t != null && t != typeof (Object); t = t.BaseType) {
				foreach (MethodInfo mi in t.GetMethods (BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters ().Length <= 1 && !mi.IsGenericMethodDefinition) {
						if (m == null || mi.GetParameters ().Length == 0)
							m = mi;
					}
				if (m != null)
					break;
			}
			methods [key] = m;
			return m;
		}

		internal static bool HasMethod (Component c, string name) { return FindMethod (c.GetType (), name) != null; }

		/// <summary>
		/// Calls a script's method by name, with the argument where it takes one. An exception is
		/// logged and the frame goes on, as in the engine.
		/// </summary>
		internal static object CallMessage (Component c, string name, object arg, bool raw = false)
		{
			MethodInfo m = FindMethod (c.GetType (), name);
			if (m == null)
				return null;
			object res = null;
			try {
				ParameterInfo[] ps = m.GetParameters ();
				object[] args = ps.Length == 0 ? null : new object[] { arg == null && ps [0].ParameterType.IsValueType ? Activator.CreateInstance (ps [0].ParameterType) : arg };
				res = m.Invoke (m.IsStatic ? null : c, args);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			} catch (ArgumentException e) {
				Debug.LogException (e);
			}
			if (!raw && res is IEnumerator && c is MonoBehaviour)
				StartCoroutine ((MonoBehaviour)c, (IEnumerator)res, name);
			return res;
		}

		internal static bool SendToObject (GameObject go, string name, object arg)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour && !c.destroyed && HasMethod (c, name)) {
					received = true;
					CallMessage (c, name, arg);
				}
			return received;
		}

		#endregion

		#region Lifecycle

		internal static Component AddComponent (GameObject go, Type type)
		{
			if (Object.IsNull (go))
				throw new NullReferenceException ("AddComponent on a destroyed GameObject");
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (r.m_Type0 == typeof (RectTransform))
					ToRectTransform (go);
				else if (go.GetComponent (r.m_Type0) == null)
					AddComponent (go, r.m_Type0);
			Component c = (Component)Activator.CreateInstance (type, true);
			c.go = go;
			go.components.Add (c);
			// Scenes and views stand in for what the editor saved, and the editor sends Reset to
			// a component added there.
			if (go.isAsset || buildingScene)
				CallMessage (c, "Reset", null);
			if (go.isAsset)
				return c;
			if (deferDepth > 0)
				deferred.Add (c);
			else
				Wake (c);
			return c;
		}

		/// <summary>
		/// A UI object's Transform becomes a RectTransform in place, keeping its values and links.
		/// </summary>
		static void ToRectTransform (GameObject go)
		{
			Transform t = go.transform;
			if (t is RectTransform)
				return;
			RectTransform rt = (RectTransform)Activator.CreateInstance (typeof (RectTransform), true);
			rt.go = go;
			rt.localPosition = t.localPosition;
			rt.localRotation = t.localRotation;
			rt.localScale = t.localScale;
			rt._parent = t._parent;
			rt.children = t.children;
			if (t._parent != null)
				t._parent.children [t._parent.children.IndexOf (t)] = rt;
			foreach (Transform c in rt.children)
				c._parent = rt;
			go.components [go.components.IndexOf (t)] = rt;
			typeof (GameObject).GetField ("_transform", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (go, rt);
		}

		static void Wake (Component c)
		{
			if (c.destroyed || c.awoken || c.go.isAsset || !c.go.activeInHierarchy)
				return;
			c.awoken = true;
			CallMessage (c, "Awake", null);
			Behaviour b = c as Behaviour;
			if (b != null && b._enabled && !c.destroyed && c.go.activeInHierarchy && !c.enabledCalled) {
				c.enabledCalled = true;
				CallMessage (c, "OnEnable", null);
			}
		}

		internal static void BeginDefer () { deferDepth++; }

		internal static void EndDefer ()
		{
			if (--deferDepth > 0)
				return;
			while (deferred.Count > 0) {
				Component[] wake = deferred.ToArray ();
				deferred.Clear ();
				foreach (Component c in wake)
					Wake (c);
			}
		}

		internal static void SetActive (GameObject go, bool value)
		{
			if (go.activeSelfField == value)
				return;
			bool was = go.activeInHierarchy;
			go.activeSelfField = value;
			if (!go.isAsset && was != go.activeInHierarchy)
				Propagate (go, !was);
		}

		internal static void HierarchyChanged (GameObject go, bool wasActive)
		{
			if (!go.isAsset && wasActive != go.activeInHierarchy)
				Propagate (go, !wasActive);
		}

		static void Propagate (GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray ()) {
				if (c.destroyed)
					continue;
				if (active) {
					if (deferDepth > 0 && !c.awoken) {
						if (!deferred.Contains (c))
							deferred.Add (c);
					} else if (!c.awoken)
						Wake (c);
					else if (c is Behaviour && ((Behaviour)c)._enabled && !c.enabledCalled) {
						c.enabledCalled = true;
						CallMessage (c, "OnEnable", null);
					}
				} else {
					if (c.enabledCalled) {
						c.enabledCalled = false;
						CallMessage (c, "OnDisable", null);
					}
					if (c is MonoBehaviour)
						StopCoroutines ((MonoBehaviour)c, null, null, null);
				}
			}
			foreach (Transform t in go.transform.children.ToArray ())
				if (t.gameObject.activeSelfField)
					Propagate (t.gameObject, active);
		}

		internal static void SetEnabled (Behaviour b, bool value)
		{
			if (b._enabled == value)
				return;
			b._enabled = value;
			if (b.go == null || b.go.isAsset || !b.awoken || !b.go.activeInHierarchy)
				return;
			if (value && !b.enabledCalled) {
				b.enabledCalled = true;
				CallMessage (b, "OnEnable", null);
			} else if (!value && b.enabledCalled) {
				b.enabledCalled = false;
				CallMessage (b, "OnDisable", null);
			}
		}

		internal static void KeepOnLoad (Object target)
		{
			Component c = target as Component;
			GameObject go = c != null ? c.gameObject : target as GameObject;
			if (go != null)
				go.transform.root.gameObject.keepOnLoad = true;
		}

		internal static void Destroy (Object obj, float t)
		{
			if (Object.IsNull (obj))
				return;
			if (t > 0f)
				delayedDestroys.Add (new KeyValuePair<float, Object> (Time.time + t, obj));
			else if (!destroyQueue.Exists (o => ReferenceEquals (o, obj)))
				destroyQueue.Add (obj);
		}

		internal static void DestroyNow (Object obj)
		{
			if (Object.IsNull (obj))
				return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null) {
				if (go.activeInHierarchy && !go.isAsset)
					Disable (go);
				DestroyTree (go);
				if (go.transform._parent != null)
					RemoveRef (go.transform._parent.children, go.transform);
				go.transform._parent = null;
			} else if (comp != null) {
				if (comp is Transform) {
					Debug.LogError ("Can't destroy Transform component of '" + comp.name + "'.");
					return;
				}
				if (comp.enabledCalled) {
					comp.enabledCalled = false;
					CallMessage (comp, "OnDisable", null);
				}
				Finish (comp);
				RemoveRef (comp.go.components, comp);
			} else
				obj.destroyed = true;
		}

		static void Disable (GameObject go)
		{
			foreach (Component c in go.components.ToArray ())
				if (c.enabledCalled && !c.destroyed) {
					c.enabledCalled = false;
					CallMessage (c, "OnDisable", null);
				}
			foreach (Transform t in go.transform.children.ToArray ())
				if (t.gameObject.activeSelfField)
					Disable (t.gameObject);
		}

		static void DestroyTree (GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform t in go.transform.children.ToArray ())
				DestroyTree (t.gameObject);
			foreach (Component c in go.components.ToArray ())
				Finish (c);
			go.destroyed = true;
			RemoveRef (objects, go);
		}

		static void Finish (Component c)
		{
			if (c.destroyed)
				return;
			if (c.awoken)
				CallMessage (c, "OnDestroy", null);
			c.destroyed = true;
			if (c is MonoBehaviour) {
				StopCoroutines ((MonoBehaviour)c, null, null, null);
				CancelInvoke ((MonoBehaviour)c, null);
			}
		}

		#endregion

		#region Coroutines and Invoke

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (routine == null)
				return null;
			Coroutine co = new Coroutine ();
			co.owner = owner;
			co.root = routine;
			co.method = method;
			co.stack.Push (routine);
			if (!owner.isActiveAndEnabled && owner.go != null && !owner.go.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			coroutines.Add (co);
			Advance (co);
			return co;
		}

		static void Advance (Coroutine co)
		{
			while (!co.done) {
				IEnumerator top = co.stack.Peek ();
				bool moved;
				try {
					moved = top.MoveNext ();
				} catch (Exception e) {
					Debug.LogException (e);
					End (co);
					return;
				}
				if (co.done)
					return;
				if (!moved) {
					co.stack.Pop ();
					if (co.stack.Count == 0) {
						End (co);
						return;
					}
					continue;
				}
				object y = top.Current;
				co.yieldFrame = Time.frameCount;
				co.wait = y;
				if (y is IEnumerator && !(y is CustomYieldInstruction)) {
					co.stack.Push ((IEnumerator)y);
					co.wait = null;
					continue;
				}
				if (y is WaitForSeconds)
					co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		static void End (Coroutine co)
		{
			co.done = true;
			coroutines.Remove (co);
		}

		static bool Ready (Coroutine co, bool endOfFrame, bool fixedStep)
		{
			object w = co.wait;
			if (w is WaitForEndOfFrame)
				return endOfFrame;
			if (w is WaitForFixedUpdate)
				return fixedStep;
			if (endOfFrame || fixedStep)
				return false;
			if (co.yieldFrame >= Time.frameCount)
				return false;
			if (w is WaitForSeconds)
				return Time.time >= co.resumeAt;
			if (w is Coroutine)
				return ((Coroutine)w).done;
			if (w is CustomYieldInstruction)
				return !((CustomYieldInstruction)w).keepWaiting;
			return true;
		}

		static void RunCoroutines (bool endOfFrame, bool fixedStep)
		{
			foreach (Coroutine co in coroutines.ToArray ()) {
				if (co.done)
					continue;
				if (Object.IsNull (co.owner)) {
					End (co);
					continue;
				}
				if (Ready (co, endOfFrame, fixedStep))
					Advance (co);
			}
		}

		internal static void StopCoroutines (MonoBehaviour owner, Coroutine co, IEnumerator routine, string method)
		{
			foreach (Coroutine c in coroutines.ToArray ())
				if (c.owner == (object)owner && (co == null || c == co) && (routine == null || c.root == routine) && (method == null || c.method == method))
					End (c);
		}

		internal static void Invoke (MonoBehaviour owner, string method, float time, float rate)
		{
			InvokeCall call = new InvokeCall ();
			call.owner = owner;
			call.method = method;
			call.due = Time.time + time;
			call.rate = rate;
			invokes.Add (call);
		}

		internal static void CancelInvoke (MonoBehaviour owner, string method)
		{
			invokes.RemoveAll (i => i.owner == (object)owner && (method == null || i.method == method));
		}

		internal static bool IsInvoking (MonoBehaviour owner, string method)
		{
			return invokes.Exists (i => i.owner == (object)owner && (method == null || i.method == method));
		}

		static void RunInvokes ()
		{
			foreach (InvokeCall call in invokes.ToArray ()) {
				if (!invokes.Contains (call) || Time.time < call.due)
					continue;
				if (Object.IsNull (call.owner)) {
					invokes.Remove (call);
					continue;
				}
				if (call.rate > 0f)
					call.due += call.rate;
				else
					invokes.Remove (call);
				CallMessage (call.owner, call.method, null);
			}
		}

		#endregion

		#region Frame loop

		static List<Behaviour> LiveBehaviours ()
		{
			List<Behaviour> res = new List<Behaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && c.awoken && !c.destroyed)
							res.Add ((Behaviour)c);
			return res;
		}

		static void Each (List<Behaviour> list, string message)
		{
			foreach (Behaviour b in list)
				if (b.started && b.isActiveAndEnabled)
					CallMessage (b, message, null);
		}

		internal static void Step (float dt)
		{
			inFrame = true;
			try {
				Time.Advance (dt);
				Time.fixedAccum += Time.deltaTime;
				while (Time.timeScale > 0f && Time.fixedAccum >= Time.fixedDeltaTime - 1e-6f) {
					Time.fixedAccum -= Time.fixedDeltaTime;
					Time.FixedAdvance ();
					Time.inFixed = true;
					Each (LiveBehaviours (), "FixedUpdate");
					Physics.Step ();
					RunCoroutines (false, true);
					Time.inFixed = false;
				}
				// Start runs after this frame's fixed steps, and FixedUpdate goes only to started
				// scripts, so a new script gets no FixedUpdate in its first frame; Unity calls
				// Start before that frame's fixed steps.
				foreach (Behaviour b in LiveBehaviours ())
					if (!b.started && b.isActiveAndEnabled) {
						b.started = true;
						CallMessage (b, "Start", null);
					}
				Each (LiveBehaviours (), "Update");
				RunInvokes ();
				RunCoroutines (false, false);
				foreach (KeyValuePair<float, Object> d in delayedDestroys.ToArray ())
					if (Time.time >= d.Key) {
						delayedDestroys.Remove (d);
						Destroy (d.Value, 0f);
					}
				Each (LiveBehaviours (), "LateUpdate");
				Renderer.CheckVisibility ();
				RunCoroutines (true, false);
				while (destroyQueue.Count > 0) {
					Object[] queue = destroyQueue.ToArray ();
					destroyQueue.Clear ();
					foreach (Object o in queue)
						DestroyNow (o);
				}
			} finally {
				inFrame = false;
				Input.EndFrame ();
			}
			if (pendingScene != null) {
				string scene = pendingScene;
				pendingScene = null;
				SceneManagement.SceneManager.Load (scene);
			}
			PlayerPrefs.AutoSave ();
		}

		#endregion

		#region Instantiate

		internal static Object Instantiate (Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
		{
			if (Object.IsNull (original))
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject;
			Component srcComp = original as Component;
			if (srcGo == null && srcComp == null) {
				// A non-scene object is copied field by field with MemberwiseClone, and the copy
				// shares nested objects with the source; Unity's Instantiate copies its serialized
				// data instead.
				Object copy = (Object)CloneMethod.Invoke (original, null);
				copy.instanceId = GetNewId ();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			if (srcComp != null)
				srcGo = srcComp.gameObject;
			Dictionary<object, object> map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			List<Component> clones = new List<Component> ();
			BeginDefer ();
			GameObject root;
			try {
				root = CloneTree (srcGo, map, clones);
				root.name = srcGo.name + "(Clone)";
				foreach (Component c in clones)
					Remap (c, map);
				if (parent != null)
					root.transform.SetParent (parent, worldSpace);
				if (position.HasValue)
					root.transform.position = position.Value;
				if (rotation.HasValue)
					root.transform.rotation = rotation.Value;
			} finally {
				EndDefer ();
			}
			return srcComp != null ? (Object)map [srcComp] : root;
		}

		static MethodInfo CloneMethod = typeof (object).GetMethod ("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static int GetNewId () { return new Object ().instanceId; }

		static GameObject CloneTree (GameObject src, Dictionary<object, object> map, List<Component> clones)
		{
			GameObject go = new GameObject (src.name);
			go.activeSelfField = src.activeSelfField;
			go.tag = src.tag;
			go.layer = src.layer;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (src.transform is RectTransform) {
				ToRectTransform (go);
				foreach (FieldInfo f in typeof (RectTransform).GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue (go.transform, f.GetValue (src.transform));
			}
			map [src] = go;
			map [src.transform] = go.transform;
			foreach (Component c in src.components) {
				if (c is Transform || c.destroyed)
					continue;
				// MemberwiseClone copies every field, private unserialized ones included, and the
				// copy shares nested class instances and collections that are not of Object with
				// the source; Unity's Instantiate copies only serialized fields and gives the copy
				// its own nested objects.
				Component copy = (Component)CloneMethod.Invoke (c, null);
				Fresh (copy, go);
				go.components.Add (copy);
				map [c] = copy;
				clones.Add (copy);
				deferred.Add (copy);
			}
			foreach (Transform t in src.transform.children) {
				GameObject child = CloneTree (t.gameObject, map, clones);
				child.transform._parent = go.transform;
				go.transform.children.Add (child.transform);
			}
			return go;
		}

		static void Fresh (Component c, GameObject go)
		{
			c.go = go;
			c.instanceId = GetNewId ();
			c.destroyed = c.awoken = c.started = c.enabledCalled = false;
		}

		static void Remap (Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType (); t != typeof (MonoBehaviour) && t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (c);
					object nv = RemapValue (v, map);
					if (!ReferenceEquals (v, nv))
						f.SetValue (c, nv);
				}
		}

		internal static object RemapValue (object v, Dictionary<object, object> map)
		{
			if (v == null)
				return null;
			object m;
			if (v is Object)
				return map.TryGetValue (v, out m) ? m : v;
			if (v is Events.UnityEventBase)
				return ((Events.UnityEventBase)v).CloneFor (map);
			Type type = v.GetType ();
			if (type.IsArray && typeof (Object).IsAssignableFrom (type.GetElementType ())) {
				Array src = (Array)v;
				Array copy = Array.CreateInstance (type.GetElementType (), src.Length);
				for (int i = 0; i < src.Length; i++)
					copy.SetValue (RemapValue (src.GetValue (i), map), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (List<>) && typeof (Object).IsAssignableFrom (type.GetGenericArguments () [0])) {
				IList copy = (IList)Activator.CreateInstance (type);
				foreach (object o in (IList)v)
					copy.Add (RemapValue (o, map));
				return copy;
			}
			return v;
		}

		#endregion

		internal static GameObject FindByPath (string path, bool includeInactive)
		{
			bool rooted = path.StartsWith ("/");
			string[] parts = path.Trim ('/').Split ('/');
			foreach (GameObject go in objects.ToArray ()) {
				if (go.name != parts [parts.Length - 1] || (!includeInactive && !go.activeInHierarchy))
					continue;
				Transform t = go.transform;
				int i = parts.Length - 2;
				for (; i >= 0; i--) {
					t = t.parent;
					if (t == null || t.name != parts [i])
						break;
				}
				if (i < 0 && (!rooted || t.parent == null))
					return go;
			}
			return null;
		}
	}
}
