using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen. LoadScene opens the loading scene, whose Loading fills its progress over
/// loadTime (real time, so a paused game still loads), drives the car of its LoadingAnimate
/// along, then loads the target (defaultScene when none was asked, as at the game's start).
/// </summary>
public class Loading : MonoBehaviour
{
	static string targetScene;

	public string defaultScene = "Cover";
	public float loadTime = 1f;
	public float carDistance = 600f;
	public float progress;

	RectTransform car;
	Vector2 carStart;
	bool loaded;

	public static void LoadScene (string sceneName, string loadingSceneName)
	{
		targetScene = sceneName;
		SceneManager.LoadScene (loadingSceneName);
	}

	void Start ()
	{
		foreach (LoadingAnimate anim in FindObjectsOfType<LoadingAnimate> ())
			if (anim.loading == this && anim.car != null) {
				car = anim.car;
				carStart = car.anchoredPosition;
			}
	}

	void Update ()
	{
		if (loaded)
			return;
		progress = loadTime > 0f ? Mathf.Clamp01 (progress + Time.unscaledDeltaTime / loadTime) : 1f;
		if (car != null)
			car.anchoredPosition = carStart + new Vector2 (carDistance * progress, 0f);
		if (progress >= 1f) {
			loaded = true;
			string scene = string.IsNullOrEmpty (targetScene) ? defaultScene : targetScene;
			targetScene = null;
			SceneManager.LoadScene (scene);
		}
	}
}
