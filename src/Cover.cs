/*
 * Runs the title screen's mode picker. Start fills allModeButtons and picks a first mode, each
 * Selected method records the choice and shows only that mode's button, and ShowModeInfo switches
 * the description and UITween groups between an unlock offer and the play button.
 * PlayButtonClicked sends Career to OnPlayer, FreeRun to OnFreeMode and Mission to OnMissionMode;
 * each sets mode flags in PlayerPrefs and loads a scene through Loading. Free mode can be unlocked
 * by a purchase whose success callback, BuySucceeded, stores the unlock flag and redraws the info.
 */
using System.Collections.Generic;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public class Cover : ZallalinComponent
{
	public enum ModeType
	{
		Mission,
		FreeRun,
		Career
	}

	private const string lastChooseModeTye = "LastChooseModeType";

	public GameObject missionButton;

	public GameObject freeRunButton;

	public GameObject careerButton;

	public Text describleText;

	public string freeModePrice = "$3.99";

	public string freeModeKey = "FreeModeKey_6";

	public List<GameObject> allModeButtons = new List<GameObject>();

	private bool useFirstSelectUnlocked = true;

	public ModeType selectedType = ModeType.FreeRun;

	private void Start()
	{
		// The returned instance is discarded; the call only makes sure it exists before the scene
		// is used.
		Main.Sington();
		UITween.ShowTween("Cover", true);
		this.SetStartType();
		NotificationCenter.DefaultCenter.AddObserver(this, "CheckHardModeUnlock");
	}

	public void OnPlayer()
	{
		Main.Sington().GetUserData().inHardMode = false;
		ModeInfo.GetSington().IsInFreeMode = false;
		ModeInfo.GetSington().IsInMissionMode = false;
		// On the very first launch the garage is skipped: level 1 of "ingameDay" loads directly,
		// and the flag is then set so later plays go to "Garage". SetStartType reads the same
		// "FristTime" key.
		if (PlayerPrefs.GetInt("FristTime", 0) == 0)
		{
			Main.Sington().nowModeLevel = 1;
			Loading.LoadScene("ingameDay", "Loading");
			PlayerPrefs.SetInt("FristTime", 1);
		}
		else
		{
			Loading.LoadScene("Garage", "Loading");
		}
	}

	public void OnFreeMode()
	{
		Main.Sington().GetUserData().inHardMode = false;
		// The mission flag is cleared even when free mode is locked and no scene loads.
		PlayerPrefs.SetInt(ModeInfo.GetSington().IsMissionModePrefs, 0);
		if (ModeInfo.GetSington().UnlockFreeMode)
		{
			// Both branches load the garage and set the same two prefs. They differ only in
			// isFirstFree, which is true just on the first entry.
			if (PlayerPrefs.GetInt("FirstFree", 0) == 0)
			{
				PlayerPrefs.SetInt("FirstFree", 1);
				Main.Sington().isFirstFree = true;
				Loading.LoadScene("Garage", "Loading");
				PlayerPrefs.SetInt(ModeInfo.GetSington().IsFreeModePrefs, 1);
				PlayerPrefs.SetInt(ModeInfo.GetSington().HaveEnteredFreeModePrefs, 1);
			}
			else
			{
				Main.Sington().isFirstFree = false;
				Loading.LoadScene("Garage", "Loading");
				PlayerPrefs.SetInt(ModeInfo.GetSington().IsFreeModePrefs, 1);
				PlayerPrefs.SetInt(ModeInfo.GetSington().HaveEnteredFreeModePrefs, 1);
			}
		}
	}

	public void OnMissionMode()
	{
		Main.Sington().GetUserData().inHardMode = false;
		// The free mode flag is cleared even when mission mode is locked and no scene loads.
		PlayerPrefs.SetInt(ModeInfo.GetSington().IsFreeModePrefs, 0);
		if (ModeInfo.GetSington().UnlockMission)
		{
			Loading.LoadScene("Garage", "Loading");
			PlayerPrefs.SetInt(ModeInfo.GetSington().IsMissionModePrefs, 1);
			PlayerPrefs.SetInt(ModeInfo.GetSington().HaveEnteredMissionPrefs, 1);
		}
	}

	public string GetFreeModePurchaseKey()
	{
		return this.freeModeKey;
	}

	public void OnRealMoneyBuy()
	{
		// Passes this component so the purchase result can come back to BuySucceeded.
		ZallalinSDK.Instance().BillItem(this, this.GetFreeModePurchaseKey());
	}

	public override void BuySucceeded()
	{
		PlayerPrefs.SetInt(ModeInfo.GetSington().FreeModeIsUnLockPrefs, 1);
		this.ShowModeInfo();
		AnalyticsEvent.LogUnlockGameModeSuccess("Free Run", "ByDollar");
	}

	public void UnlockFreeMode()
	{
		PlayerPrefs.SetInt(ModeInfo.GetSington().FreeModeIsUnLockPrefs, 1);
		this.ShowModeInfo();
	}

	/// <summary>
	/// Must run before any Selected method, because FreshModeButtonState only hides the buttons
	/// already in allModeButtons. Every branch here picks Mission or FreeRun; Career is never
	/// chosen at start. FreeRun is chosen only after the first launch, when mission mode is
	/// unlocked and free mode is not.
	/// </summary>
	private void SetStartType()
	{
		this.allModeButtons.Add(this.missionButton);
		this.allModeButtons.Add(this.freeRunButton);
		this.allModeButtons.Add(this.careerButton);
		if (PlayerPrefs.GetInt("FristTime", 0) == 0 && this.useFirstSelectUnlocked)
		{
			this.selectedType = ModeType.Mission;
		}
		else if (ModeInfo.GetSington().UnlockMission && !ModeInfo.GetSington().UnlockFreeMode)
		{
			this.selectedType = ModeType.FreeRun;
		}
		else
		{
			this.selectedType = ModeType.Mission;
		}
		if (this.selectedType == ModeType.Career)
		{
			this.FreshModeButtonState(this.careerButton);
		}
		else if (this.selectedType == ModeType.FreeRun)
		{
			this.FreshModeButtonState(this.freeRunButton);
		}
		else
		{
			this.FreshModeButtonState(this.missionButton);
		}
	}

	private void FreshModeButtonState(GameObject selectButton)
	{
		// Every listed button is hidden, then only the chosen one is shown again. Duplicate
		// entries in the list are harmless.
		int i = 0;
		int count = this.allModeButtons.Count;
		while (i < count)
		{
			this.allModeButtons[i].SetActive(false);
			i++;
		}
		selectButton.SetActive(true);
		this.ShowModeInfo();
	}

	public void MissionSelected()
	{
		this.selectedType = ModeType.Mission;
		PlayerPrefs.SetInt("LastChooseModeType", 1);
		this.FreshModeButtonState(this.missionButton);
		AnalyticsEvent.LogItemClickEvent("career mode button");
	}

	public void FreeRunSelected()
	{
		this.selectedType = ModeType.FreeRun;
		PlayerPrefs.SetInt("LastChooseModeType", 1);
		this.FreshModeButtonState(this.freeRunButton);
		AnalyticsEvent.LogItemClickEvent("FreeRun mode button");
	}

	public void CareerSelected()
	{
		this.selectedType = ModeType.Career;
		PlayerPrefs.SetInt("LastChooseModeType", 2);
		this.FreshModeButtonState(this.careerButton);
		AnalyticsEvent.LogItemClickEvent("Mission mode button");
	}

	public void ShowModeInfo()
	{
		// All three groups are hidden first, so only the one matching the current selection and
		// unlock state stays visible.
		UITween.SetTweenHide("MissionMode");
		UITween.SetTweenHide("FreeMode");
		UITween.SetTweenHide("ShowPlayButton");
		if (this.selectedType == ModeType.Career)
		{
			this.describleText.text = "Mission Mode Unlocked";
			UITween.ShowTween("ShowPlayButton", true);
		}
		else if (this.selectedType == ModeType.FreeRun)
		{
			if (!ModeInfo.GetSington().UnlockFreeMode)
			{
				this.describleText.text = "Unlock Free Ride Mode Now?";
				UITween.ShowTween("FreeMode", true);
			}
			else
			{
				this.describleText.text = "Free Ride Mode Unlocked";
				UITween.ShowTween("ShowPlayButton", true);
			}
		}
		else if (this.selectedType == ModeType.Mission)
		{
			if (!ModeInfo.GetSington().UnlockMission)
			{
				this.describleText.text = "Unlock Career Mode Now?";
				UITween.ShowTween("MissionMode", true);
			}
			else
			{
				this.describleText.text = "Career Mode Unlocked";
				UITween.ShowTween("ShowPlayButton", true);
			}
		}
	}

	public void ToggleShowpanel(bool show = true)
	{
		if (show)
		{
			AnalyticsEvent.LogItemShowEvent("Unlock Mode panel");
			UITween.ShowTween("ModelPanel", true);
		}
		else
		{
			AnalyticsEvent.LogEvent("Hide Unlock Mode panel");
			UITween.HideTween("ModelPanel", true);
		}
	}

	public void PlayButtonClicked()
	{
		if (this.selectedType == ModeType.Career)
		{
			this.OnPlayer();
		}
		else if (this.selectedType == ModeType.FreeRun)
		{
			this.OnFreeMode();
		}
		else
		{
			this.OnMissionMode();
		}
	}
}
