/*
 * Observers are registered per notification name, in a dictionary of lists that the lazily created
 * DefaultCenter shares across the program. PostNotification first drops destroyed observers. It
 * then builds one Notification for the post and hands it to each remaining observer. For each
 * observer, Deliver searches by reflection for a method of that name to call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Notifications by name: a post calls, on each live observer of that name, its method of that
/// name, with the Notification where the method takes one.
/// </summary>
public class NotificationCenter
{
	public class Notification
	{
		public Component sender;
		public string name;
		public Hashtable data;

		public Notification (Component aSender, string aName, Hashtable aData)
		{
			sender = aSender;
			name = aName;
			data = aData;
		}
	}

	static NotificationCenter defaultCenter;
	Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>> ();

	public static NotificationCenter DefaultCenter {
		get {
			if (defaultCenter == null)
				defaultCenter = new NotificationCenter ();
			return defaultCenter;
		}
	}

	public void AddObserver (Component observer, string name)
	{
		List<Component> list;
		if (!observers.TryGetValue (name, out list))
			observers [name] = list = new List<Component> ();
		// A repeated AddObserver is ignored, so one post calls a given observer only once.
		if (!list.Contains (observer))
			list.Add (observer);
	}

	public void RemoveObserver (Component observer, string name)
	{
		List<Component> list;
		if (observers.TryGetValue (name, out list))
			list.Remove (observer);
	}

	public void PostNotification (Component aSender, string aName)
	{
		PostNotification (aSender, aName, null);
	}

	public void PostNotification (Component aSender, string aName, Hashtable aData)
	{
		List<Component> list;
		if (string.IsNullOrEmpty (aName) || !observers.TryGetValue (aName, out list))
			return;
		// Unity's overloaded equality makes destroyed components compare equal to null, so they
		// are pruned here as well.
		list.RemoveAll (o => o == null);
		Notification note = new Notification (aSender, aName, aData);
		// Looping over a copy lets a called method add or remove observers without breaking the
		// loop.
		foreach (Component observer in list.ToArray ())
			if (observer != null)
				Deliver (observer, note);
	}

	static void Deliver (Component observer, Notification note)
	{
		// The search starts at the most derived type, so a subclass's method is found before one
		// of the same name in a base class.
		for (Type t = observer.GetType (); t != null; t = t.BaseType)
			foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				ParameterInfo[] ps = m.GetParameters ();
				if (m.Name != note.name || ps.Length > 1 || (ps.Length == 1 && !ps [0].ParameterType.IsAssignableFrom (typeof (Notification))))
					continue;
				try {
					m.Invoke (observer, ps.Length == 0 ? null : new object[] { note });
				} catch (TargetInvocationException e) {
					Debug.LogException (e.InnerException);
				}
				// Only the first matching method is called; any further overloads are skipped.
				return;
			}
		// This is also reached when the methods of that name take two parameters, or one that
		// cannot hold a Notification.
		Debug.LogWarning ("NotificationCenter: " + observer.GetType ().Name + " has no method " + note.name);
	}
}
