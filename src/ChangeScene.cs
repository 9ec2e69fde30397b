using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene at once, or after a delay in real time.
/// </summary>
public static class ChangeScene
{
	public static void StartChange (string sceneName, float delay = 0f)
	{
		if (delay <= 0f)
			SceneManager.LoadScene (sceneName);
		else
			DOVirtual.DelayedCall (delay, () => SceneManager.LoadScene (sceneName), true);
	}
}
