/*
 * Backs an exit prompt: Yes quits the application, No removes the prompt, and ShowMoreGame opens
 * the more-games view before removing the prompt.
 */
using UnityEngine;
using WelbeVel.Common;
using WelbeVel.MoreGames;

public class ExitGame : MonoBehaviour
{
	private void Start()
	{
	}

	public void Yes()
	{
		Application.Quit();
		Debug.Log("Application.Quit ();");
	}

	public void No()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void ShowMoreGame()
	{
		Singleton<MoreGamesManager>.GetInstance().Show();
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
