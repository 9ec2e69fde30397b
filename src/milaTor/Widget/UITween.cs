using UnityEngine;

namespace milaTor.Widget
{
	/// <summary>
	/// The current UITween: the old version's fields and behaviour (its ChangeToNewVersion copies
	/// one into the other), and the lookups that can first switch the named objects on.
	/// </summary>
	[AddComponentMenu ("UITween")]
	public class UITween : UITween_OldVersion.UITween
	{
		/// <summary>
		/// Shows every active tween of that name; with showGameObject, switched-off ones are
		/// switched on first.
		/// </summary>
		public static void ShowTween (string panelName, bool showGameObject)
		{
			if (showGameObject)
				SwitchOn (panelName);
			ShowTween (panelName);
		}

		public static void HideTween (string panelName, bool showGameObject)
		{
			if (showGameObject)
				SwitchOn (panelName);
			HideTween (panelName);
		}

		/// <summary>
		/// Switches on the objects of the tweens of that name under the scene's active roots.
		/// </summary>
		static void SwitchOn (string panelName)
		{
			if (string.IsNullOrEmpty (panelName))
				return;
			foreach (Transform root in FindObjectsOfType<Transform> ())
				if (root.parent == null)
					foreach (UITween_OldVersion.UITween t in root.GetComponentsInChildren<UITween_OldVersion.UITween> (true))
						if (t.tweenName == panelName && !t.gameObject.activeSelf)
							t.gameObject.SetActive (true);
		}
	}
}
