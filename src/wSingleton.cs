using UnityEngine;

/// <summary>
/// A MonoBehaviour singleton: the first use finds the one in the scene or makes one, and it is
/// kept across scene loads; a second one destroys itself.
/// </summary>
public class wSingleton<T> : MonoBehaviour where T : wSingleton<T>
{
	static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T> ();
				if (instance == null)
					instance = new GameObject (typeof (T).Name).AddComponent<T> ();
				DontDestroyOnLoad (instance.gameObject);
			}
			return instance;
		}
	}

	/// <summary>
	/// Whether one lives, without making one (for teardown).
	/// </summary>
	internal static bool Exists { get { return instance != null; } }

	protected virtual void Awake ()
	{
		if (instance != null && instance != this) {
			Destroy (this);
			return;
		}
		instance = (T)this;
		DontDestroyOnLoad (gameObject);
	}
}
