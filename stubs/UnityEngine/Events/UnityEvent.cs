// Stand-in for UnityEngine.Events: events with runtime listeners and persistent calls (the
// calls a scene or prefab wires, which Instantiate points at the copies).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public delegate void UnityAction<T0> (T0 arg0);

	public abstract class UnityEventBase
	{
		class PersistentCall
		{
			public Object target;
			public MethodInfo method;
			public object[] args;
		}

		List<PersistentCall> persistent = new List<PersistentCall> ();
		protected List<Delegate> runtime = new List<Delegate> ();

		void AddPersistent (Delegate call, object[] args)
		{
			Object target = call.Target as Object;
			if (ReferenceEquals (target, null))
				throw new ArgumentException ("A persistent call needs a method of an engine object");
			persistent.Add (new PersistentCall { target = target, method = call.Method, args = args });
		}

		/// <summary>
		/// Wires a call as a scene or prefab does (the inspector's event list).
		/// </summary>
		public void AddPersistentListener (UnityAction call) { AddPersistent (call, null); }

		public void AddPersistentListener<T> (UnityAction<T> call, T argument) { AddPersistent (call, new object[] { argument }); }

		public int GetPersistentEventCount () { return persistent.Count; }

		public void RemoveAllListeners () { runtime.Clear (); }

		protected void InvokeAll (object[] args)
		{
			foreach (PersistentCall p in persistent.ToArray ())
				if (p.target)
					p.method.Invoke (p.target, p.args ?? (p.method.GetParameters ().Length == 0 ? null : args));
			foreach (Delegate d in runtime.ToArray ())
				d.DynamicInvoke (args);
		}

		internal UnityEventBase CloneFor (Dictionary<object, object> map)
		{
			UnityEventBase copy = (UnityEventBase)Activator.CreateInstance (GetType (), true);
			foreach (PersistentCall p in persistent)
				copy.persistent.Add (new PersistentCall { target = (Object)Engine.RemapValue (p.target, map), method = p.method,
					args = p.args == null ? null : Array.ConvertAll (p.args, a => Engine.RemapValue (a, map)) });
			return copy;
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener (UnityAction call) { runtime.Add (call); }

		/// <summary>
		/// Removes only the first matching entry when a listener was added twice, unlike Unity,
		/// which removes every call with the same target and method.
		/// </summary>
		public void RemoveListener (UnityAction call) { runtime.Remove (call); }

		public void Invoke () { InvokeAll (new object[0]); }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener (UnityAction<T0> call) { runtime.Add (call); }

		/// <summary>
		/// As with the parameterless event, only the first matching entry goes, unlike Unity, which
		/// removes them all.
		/// </summary>
		public void RemoveListener (UnityAction<T0> call) { runtime.Remove (call); }

		public void Invoke (T0 arg0) { InvokeAll (new object[] { arg0 }); }
	}
}
