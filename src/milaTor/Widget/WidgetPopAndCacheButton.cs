using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
	/// <summary>
	/// A button that pops every open panel into a cache, to make way for something else; back
	/// (MainBackButton) pushes them again first.
	/// </summary>
	public class WidgetPopAndCacheButton : MonoBehaviour
	{
		static List<WidgetPushData> cacheWidgets = new List<WidgetPushData> ();

		public void OnClick ()
		{
			WidgetManager manager = WidgetManager.Instance;
			List<WidgetPushData> popped = new List<WidgetPushData> ();
			for (Widget w = manager.GetTopWidget (); w != null; w = manager.GetTopWidget ()) {
				popped.Insert (0, w.pushData ?? new WidgetPushData (w.Id, true, false, false, false, false));
				manager.Pop (true);
			}
			if (popped.Count > 0)
				cacheWidgets = popped;
		}

		/// <summary>
		/// Whether panels wait in the cache; with push, they are pushed again.
		/// </summary>
		public static bool CheckPushCacheWidgets (bool push)
		{
			bool has = cacheWidgets.Count > 0;
			if (has && push)
				PushCacheWidgets ();
			return has;
		}

		public static void PushCacheWidgets ()
		{
			List<WidgetPushData> list = cacheWidgets;
			cacheWidgets = new List<WidgetPushData> ();
			foreach (WidgetPushData data in list)
				data.Push ();
		}
	}
}
