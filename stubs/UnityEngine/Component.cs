// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: scripts whose messages
// (Awake, OnEnable, Start, Update, …) the frame loop calls by name, with Invoke and coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started, enabledCalled;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go.transform; } }

		public override string name { get { return go == null ? base.name : go.name; } set { if (go == null) base.name = value; else go.name = value; } }

		public string tag { get { return go.tag; } set { go.tag = value; } }

		public bool CompareTag (string tag) { return go.CompareTag (tag); }

		public T GetComponent<T> () { return go.GetComponent<T> (); }

		public Component GetComponent (Type type) { return go.GetComponent (type); }

		public Component GetComponent (string type) { return go.GetComponent (type); }

		public T[] GetComponents<T> () { return go.GetComponents<T> (); }

		public T GetComponentInChildren<T> () { return go.GetComponentInChildren<T> (); }

		public T GetComponentInChildren<T> (bool includeInactive) { return go.GetComponentInChildren<T> (includeInactive); }

		public T[] GetComponentsInChildren<T> () { return go.GetComponentsInChildren<T> (); }

		public T[] GetComponentsInChildren<T> (bool includeInactive) { return go.GetComponentsInChildren<T> (includeInactive); }

		public T GetComponentInParent<T> () { return go.GetComponentInParent<T> (); }

		public T[] GetComponentsInParent<T> (bool includeInactive = false) { return go.GetComponentsInParent<T> (includeInactive); }

		public void SendMessage (string methodName) { go.SendMessage (methodName); }

		public void SendMessage (string methodName, object value) { go.SendMessage (methodName, value); }

		public void SendMessage (string methodName, SendMessageOptions options) { go.SendMessage (methodName, options); }

		public void SendMessage (string methodName, object value, SendMessageOptions options) { go.SendMessage (methodName, value, options); }

		public void BroadcastMessage (string methodName) { go.BroadcastMessage (methodName); }

		public void BroadcastMessage (string methodName, object parameter) { go.BroadcastMessage (methodName, parameter); }

		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options) { go.BroadcastMessage (methodName, parameter, options); }
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public bool enabled { get { return _enabled; } set { Engine.SetEnabled (this, value); } }

		public bool isActiveAndEnabled { get { return _enabled && go.activeInHierarchy && !destroyed; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) { Debug.Log (message); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine, null); }

		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }

		public Coroutine StartCoroutine (string methodName, object value)
		{
			IEnumerator routine = Engine.CallMessage (this, methodName, value, true) as IEnumerator;
			return routine == null ? null : Engine.StartCoroutine (this, routine, methodName);
		}

		public void StopCoroutine (Coroutine routine) { Engine.StopCoroutines (this, routine, null, null); }

		public void StopCoroutine (IEnumerator routine) { Engine.StopCoroutines (this, null, routine, null); }

		public void StopCoroutine (string methodName) { Engine.StopCoroutines (this, null, null, methodName); }

		public void StopAllCoroutines () { Engine.StopCoroutines (this, null, null, null); }

		/// <summary>
		/// A name with no matching method is silently skipped when it falls due; Unity logs an
		/// error for it.
		/// </summary>
		public void Invoke (string methodName, float time) { Engine.Invoke (this, methodName, time, -1f); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Invoke (this, methodName, time, repeatRate); }

		public void CancelInvoke () { Engine.CancelInvoke (this, null); }

		public void CancelInvoke (string methodName) { Engine.CancelInvoke (this, methodName); }

		public bool IsInvoking () { return Engine.IsInvoking (this, null); }

		public bool IsInvoking (string methodName) { return Engine.IsInvoking (this, methodName); }
	}
}
