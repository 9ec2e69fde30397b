/*
 * Defines a base mode button and three subclasses. Each button shows its name, toggles its select
 * flags and its lock or unlocked items, and when locked sets up an UnlockTypePanel with its price
 * and UnlockSuccess as the success callback. Unlock state lives outside the button: the base
 * isUnlock always reports false and ignores writes, while subclasses read and write ModeInfo or
 * user data. PlayMode logs an analytics click; subclasses then set mode flags and either load
 * "ingameDay" or open the level panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameDataEditor;

public class ModeSelectBaseButton : MonoBehaviour
{
	public string modeName;
	public bool autoEnterModeAfterUnlock;

	[Header("Lock State Info")]
	public Text unlockStateDescribleText;
	public string lockDescribleFormat= "Unlock {0} Now?";
	public string hasUnLockDescribleFormat= "{0} Unlocked";

	public List<Text> modeNameTexts= new List<Text>();

	public UnlockTypePanel unLockType;
	public GDEUnLockItemData unLockItemPrice;

	public List<GameObject> lockStateItems=new List<GameObject>();

	public List<GameObject> hasUnLockStateItems=new List<GameObject>();


	[Header("Select State Info")]
	public List<GameObject> selectFlags=new List<GameObject>();

	public List<GameObject> unSelectFlags=new List<GameObject>();

	void Start()
	{
		FreshModeNameText();

	}

	void FreshModeNameText()
	{
		gameObject.name = modeName;

		if(modeNameTexts.Count>0)
		{
			for (int i = 0; i < modeNameTexts.Count; i++)
			{
				modeNameTexts[i].text = modeName;
			}
		}

	}

	public void FreshSelectState(bool selected)
	{
		if(selected)
		{
			// Only selecting refreshes unlock info and logs the click event; deselecting just
			// swaps the flags.
			FreshModeInfo();
		}

		UnlockTypePanel.ToggleOjectActive(selectFlags, selected);
		UnlockTypePanel.ToggleOjectActive(unSelectFlags, !selected);
	}

	public void FreshModeInfo()
	{
		FreshModeNameText();
		AnalyticsEvent.LogItemClickEvent(modeName + " Click");
		var unlocked = isUnlock;

		UnlockTypePanel.ToggleOjectActive(lockStateItems, !unlocked);
		UnlockTypePanel.ToggleOjectActive(hasUnLockStateItems, unlocked);

		if (!unlocked)
		{
			System.Action enterModeDelegate=null;
			// When set, a successful unlock also starts the mode right away through PlayMode.
			if(autoEnterModeAfterUnlock)
			{
				enterModeDelegate = PlayMode;
			}

			unLockType.SetUnlockType(unLockItemPrice, UnlockSuccess, true, enterModeDelegate);

			unLockType.SetUnlockAnalyticsAction(modeName);
		}

		if(unlockStateDescribleText!=null)
		{
			unlockStateDescribleText.text = string.Format(unlocked?hasUnLockDescribleFormat:lockDescribleFormat, modeName);
		}

	}

	public void UnlockSuccess()
	{
		// Writes through the virtual setter, then redraws so the unlocked items replace the lock
		// items.
		isUnlock = true;
		FreshModeInfo();
	}

	public static void LoadGameScene(string sceneName)
	{
		Loading.LoadScene(sceneName, "Loading");
	}

	public virtual bool isUnlock {
		get
		{
			return false;
		}
		set
		{
		}
	}

	public virtual void PlayMode()
	{
		AnalyticsEvent.LogItemClickEvent (modeName + " Enter");
	}

}


public class ModeSelect_Career:ModeSelectBaseButton
{
	public override bool isUnlock {
		get {
			return ModeInfo.GetSington().UnlockMission;
		}
		set {
			ModeInfo.GetSington().UnlockMission=value;
		}
	}
	
	public override void PlayMode()
	{
		base.PlayMode();
		// Career and free ride both clear inHardMode, so an earlier hard level choice does not
		// carry over.
		Main.Sington ().GetUserData ().inHardMode = false;
		ModeInfo.GetSington().IsInFreeMode=false;
		ModeInfo.GetSington().IsInMissionMode=true;
		
		Loading.LoadScene("ingameDay", "Loading");
		
		PlayerPrefs.SetInt(ModeInfo.GetSington().IsMissionModePrefs, 1);
		PlayerPrefs.SetInt(ModeInfo.GetSington().HaveEnteredMissionPrefs, 1);
	}
	
}

public class ModeSelect_FreeRide:ModeSelectBaseButton
{
	public override bool isUnlock {
		get {
			return ModeInfo.GetSington().UnlockFreeMode;
		}
		set {
			ModeInfo.GetSington().UnlockFreeMode=value;
		}
	}
	
	public override void PlayMode()
	{
		base.PlayMode();
		ModeInfo.GetSington().IsInFreeMode = true;
		ModeInfo.GetSington().IsInMissionMode = false;
		PlayerPrefs.SetInt(ModeInfo.GetSington().HaveEnteredFreeModePrefs, 1);
		Main.Sington().GetUserData().inHardMode = false;
		
		// The "FirstFree" pref makes only the first free-ride entry report isFirstFree as true.
		if (PlayerPrefs.GetInt("FirstFree",0) == 0)
		{
			PlayerPrefs.SetInt("FirstFree",1);
			Main.Sington().isFirstFree = true;
		}
		else 
		{
			Main.Sington().isFirstFree = false;
		}

		Loading.LoadScene("ingameDay", "Loading");
		
	}
	
}

public class ModeSelect_Level:ModeSelectBaseButton
{
	public bool isHardLevel;

	/// <summary>
	/// Normal levels are always unlocked and ignore writes; only the hard level keeps its state in
	/// user data.
	/// </summary>
	public override bool isUnlock {
		get {
			if(isHardLevel)
			{
				return Main.Sington().GetUserData().hardModeUnlock;
			}
			else
			{
				return true;
			}
		}
		set {
			if(isHardLevel)
			{
				Main.Sington().GetUserData().hardModeUnlock=value;
			}
		}
	}
	
	public override void PlayMode()
	{
		base.PlayMode();
		ModeInfo.GetSington().IsInFreeMode=false;
		ModeInfo.GetSington().IsInMissionMode=false;
		Main.Sington().GetUserData().inHardMode = isHardLevel;
       
        // Level mode loads no scene here: it pops the mode panel and shows the level and scene
        // panel.
        wSingleton<milaTor.Widget.WidgetManager>.Instance.Pop(milaTor.Widget.WidgetName.ModesSelectPanel, true);

		LevelAndScenePanelControl.instance.Show();
		
	}
	
}
