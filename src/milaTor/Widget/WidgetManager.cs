using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
	/// <summary>
	/// The stack of open panels. A panel is made from the view of its WidgetName's path
	/// (Resources) and lives in the scene; the manager is kept across scenes.
	/// </summary>
	public class WidgetManager : wSingleton<WidgetManager>
	{
		List<Widget> stack = new List<Widget> ();
		List<Widget> loaded = new List<Widget> ();

		public int nowStackSize { get { ClearNullItems (); return stack.Count; } }

		/// <summary>
		/// Shows the panel on top (moved up if it is already open). isPlayTween plays its show
		/// tween; isCloseOthers first pops every other open panel; isPool keeps it after it pops,
		/// for the next push; isHideBelow hides the panel below until this one pops.
		/// </summary>
		public void Push (WidgetName id, bool isPlayTween, bool isCloseOthers, bool isPool, bool isHideBelow)
		{
			Widget w = GetWidget (id) ?? Load (id);
			if (w == null)
				return;
			stack.Remove (w);
			if (isCloseOthers)
				while (stack.Count > 0)
					Close (stack [stack.Count - 1], isPlayTween);
			else if (isHideBelow && stack.Count > 0 && stack [stack.Count - 1].IsActive)
				stack [stack.Count - 1].Hide (isPlayTween);
			w.IsPoolOnLoad = isPool;
			w.pushData = new WidgetPushData (id, isPlayTween, isCloseOthers, isPool, isHideBelow, false);
			stack.Add (w);
			w.UpdateWidget ();
			w.Show (isPlayTween);
		}

		/// <summary>
		/// Hides the top panel; the one below shows again if it was hidden.
		/// </summary>
		public void Pop (bool isPlayTween)
		{
			Widget w = GetTopWidget ();
			if (w != null)
				Close (w, isPlayTween);
			ShowTop (isPlayTween);
		}

		public void Pop (WidgetName id, bool isPlayTween)
		{
			ClearNullItems ();
			Widget w = stack.FindLast (x => x.Id == id);
			if (w != null)
				Close (w, isPlayTween);
			ShowTop (isPlayTween);
		}

		/// <summary>
		/// The panel has hidden itself: it leaves the stack.
		/// </summary>
		public void SetPopOver (WidgetName id)
		{
			ClearNullItems ();
			Widget w = stack.FindLast (x => x.Id == id);
			if (w == null)
				return;
			stack.Remove (w);
			if (!w.gameObject.activeSelf)
				HideOver (w);
			else
				w.Hide (true);
			ShowTop (true);
		}

		public Widget GetTopWidget ()
		{
			ClearNullItems ();
			return stack.Count > 0 ? stack [stack.Count - 1] : null;
		}

		public bool CheckTopWidget (WidgetName id)
		{
			Widget w = GetTopWidget ();
			return w != null && w.Id == id;
		}

		/// <summary>
		/// The panel of that name that the manager holds (open or pooled), or null.
		/// </summary>
		public Widget GetWidget (WidgetName id)
		{
			ClearNullItems ();
			return loaded.Find (w => w.Id == id);
		}

		/// <summary>
		/// Forgets destroyed panels (a scene load destroys them).
		/// </summary>
		public void ClearNullItems ()
		{
			stack.RemoveAll (w => w == null);
			loaded.RemoveAll (w => w == null);
		}

		Widget Load (WidgetName id)
		{
			GameObject view = Resources.Load<GameObject> (id.ToString ());
			Widget w = view == null ? null : Instantiate (view).GetComponent<Widget> ();
			if (w == null) {
				Debug.LogError ("WidgetManager: no widget view " + id);
				return null;
			}
			w.name = id.ToString ();
			w.Id = id;
			w.Init ();
			loaded.Add (w);
			return w;
		}

		void Close (Widget w, bool isPlayTween)
		{
			stack.Remove (w);
			w.Hide (isPlayTween);
		}

		void ShowTop (bool isPlayTween)
		{
			Widget w = GetTopWidget ();
			if (w != null && !w.IsActive)
				w.Show (isPlayTween);
		}

		/// <summary>
		/// A panel finished hiding: one that left the stack is destroyed unless pooled.
		/// </summary>
		internal static void HideOver (Widget w)
		{
			if (Exists && !Instance.stack.Contains (w) && !w.IsPoolOnLoad && Instance.loaded.Remove (w))
				Destroy (w.gameObject);
		}

		internal static void Forget (Widget w)
		{
			if (!Exists)
				return;
			Instance.stack.RemoveAll (x => ReferenceEquals (x, w));
			Instance.loaded.RemoveAll (x => ReferenceEquals (x, w));
		}
	}
}
