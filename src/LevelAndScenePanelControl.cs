/*
 * Shows and hides a level-selection panel, through its UITween components or, when none are set,
 * by scaling it to one or zero, and records visibility in isShow. Showing also reads the hard-mode
 * flag from user data and swaps the background sprite to match.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class LevelAndScenePanelControl : MonoBehaviour
{
	private static LevelAndScenePanelControl _instance = null;
	public static LevelAndScenePanelControl instance { get { return _instance; } }


	public bool isShow;
	public UITween[] uitween;

	public bool inHardMode;
	public Image levelBg;
	public Sprite bgHard;
	public Sprite bgNormal;
	void Start()
	{
		// The static instance is set only in Start, so it reads null until this object has
		// started.
		_instance = this;
		isShow = false;
	}

	[ContextMenu("Show")]
	public void Show()
	{
		isShow = true;
		if(uitween.Length > 0)
		{
			for(int i = 0; i < uitween.Length; i++)
			{
				uitween[i].Show();
			}
		}else
		{
			transform.localScale = Vector3.one;
		}

		inHardMode = Main.Sington().GetUserData().inHardMode;

		if(levelBg != null)
		{
			if(inHardMode)
			{
				levelBg.sprite = bgHard;
			}else
			{
				levelBg.sprite = bgNormal;
			}
		}
		// The level list (LevelSelect beside this) is built for the mode just chosen.
		SendMessage("InitState", SendMessageOptions.DontRequireReceiver);
	}


	[ContextMenu("Hide")]
	public void Hide()
	{
		isShow = false;
		if(uitween.Length > 0)
		{
			for(int i = 0; i < uitween.Length; i++)
			{
				uitween[i].Hide();
			}
		}else
		{
			transform.localScale = Vector3.zero;
		}
	}
}
