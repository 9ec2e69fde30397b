using System;

namespace milaTor.Widget
{
	/// <summary>
	/// One push of a panel as a button keeps it: the WidgetManager.Push arguments, and isToggle,
	/// which pops the panel instead when it is already on top.
	/// </summary>
	[Serializable]
	public class WidgetPushData
	{
		public WidgetName id;
		public bool isPlayTween;
		public bool isCloseOthers;
		public bool isPool;
		public bool isHideBelow;
		public bool isToggle;

		public WidgetPushData (WidgetName id, bool isPlayTween, bool isCloseOthers, bool isPool, bool isHideBelow, bool isToggle)
		{
			this.id = id;
			this.isPlayTween = isPlayTween;
			this.isCloseOthers = isCloseOthers;
			this.isPool = isPool;
			this.isHideBelow = isHideBelow;
			this.isToggle = isToggle;
		}

		public void Push ()
		{
			WidgetManager manager = WidgetManager.Instance;
			if (isToggle && manager.CheckTopWidget (id))
				manager.Pop (isPlayTween);
			else
				manager.Push (id, isPlayTween, isCloseOthers, isPool, isHideBelow);
		}
	}
}
