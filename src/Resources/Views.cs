// Shared pieces of the views (the prefabs that Resources.Load returns) and of the example's
// scenes, built as the editor would save them.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Views
{
	/// <summary>
	/// A new object under parent, or at the root when parent is null.
	/// </summary>
	public static GameObject Child (GameObject parent, string name)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.SetParent (parent.transform, false);
		return go;
	}

	public static T Add<T> (GameObject parent, string name) where T : Component
	{
		return Child (parent, name).AddComponent<T> ();
	}

	/// <summary>
	/// A button whose onClick calls the method (if any), wired as a persistent call.
	/// </summary>
	public static Button Button (GameObject parent, string name, UnityAction onClick)
	{
		Button button = Add<Button> (parent, name);
		if (onClick != null)
			button.onClick.AddPersistentListener (onClick);
		return button;
	}

	public static Text Text (GameObject parent, string name, string text = "")
	{
		Text label = Add<Text> (parent, name);
		label.text = text;
		return label;
	}

	/// <summary>
	/// A scale tween of that name on the object: shown at full size, hidden at none.
	/// </summary>
	public static milaTor.Widget.UITween ScaleTween (GameObject go, string tweenName, float time = 0.3f)
	{
		milaTor.Widget.UITween tween = go.AddComponent<milaTor.Widget.UITween> ();
		tween.tweenName = tweenName;
		tween.tweenType = UITween_OldVersion.UITween.UITweenType.uiScale;
		tween.showStartScale = tween.hideScale = Vector3.zero;
		tween.showTargetScale = Vector3.one;
		tween.showTime = tween.hideTime = time;
		return tween;
	}
}
