// Shared pieces of the views (the prefabs that Resources.Load returns), built as the editor
// would save them.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Views
{
	public static GameObject Child (GameObject parent, string name)
	{
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform, false);
		return go;
	}

	/// <summary>
	/// A button whose onClick calls the method, wired as a persistent call.
	/// </summary>
	public static Button Button (GameObject parent, string name, UnityAction onClick)
	{
		Button button = Child (parent, name).AddComponent<Button> ();
		button.onClick.AddPersistentListener (onClick);
		return button;
	}
}
