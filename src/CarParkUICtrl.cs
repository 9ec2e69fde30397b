/*
 * Drives the car park game's HUD and end-of-round panels. Update redraws the mm:ss timer from the
 * game rule's time every frame, and the Open methods activate a panel and play its named UITween.
 * Start publishes the instance in the static single, subscribes to thief cash grants and removes
 * the black mask after half a second; OnDestroy unsubscribes. The Set and Freash methods only
 * write label text, so panel values can be filled before or after the panel opens.
 */
using DG.Tweening;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public class CarParkUICtrl : MonoBehaviour
{
	/// <summary>
	/// Read every frame by FreashTime, so it must be assigned before the first Update.
	/// </summary>
	public CarParkGameRule gameRule;

	public Text gameTimeText;

	public Text goodText;

	public Text infoText;

	public GameObject pause;

	public GameObject win;

	public GameObject fail;

	public GameObject FreeModePanel;

	public Text goldBonues;

	public Text goldInfo;

	public Text starBonue;

	public Text timeBonus;

	public Text totalBonus;

	public Text starInfo;

	public Text timeInfo;

	public Text missinfo;

	public GameObject blackmask;

	/// <summary>
	/// Guards OpenFail so the fail panel opens once; nothing in this class sets it back to false.
	/// </summary>
	public bool isShowFail;

	public LightButton lightButton;

	public Text bestTime;

	public GetRewardAnim cashReward;

	/// <summary>
	/// Amount added to the stored money each time ShowReward runs.
	/// </summary>
	public int RewardNumber = 1000;

	/// <summary>
	/// Holds the instance whose Start ran last; OnDestroy does not clear it.
	/// </summary>
	public static CarParkUICtrl single;

	public GameObject ThiefCamera;

	public GameObject result;

	public Text freeThiefNum;

	public Text freeThiefReward;

	public WorldItemToUIPosition hpWorldToUIPosition;

	public VehicleHpInfo hpInfo;

	public Text GuideInfo;

	public Text GuideBonus;

	public Text TotalGuide;

	public Text goodText2;

	public GetRewardAnim GuideAnim;

	public Text GuiderewardText;

	public Text GuideNumText;

	public GetRewardAnim good_1;

	/// <summary>
	/// Passes the full HP straight to hpInfo, which must be assigned.
	/// </summary>
	public void InitFullHp(int fullHpValue)
	{
		this.hpInfo.InitFullHp(fullHpValue);
	}

	public void FreshHp(float hp, float fullHp)
	{
		this.hpInfo.FreshHp(hp, fullHp);
	}

	private void Start()
	{
		// Set first so code reacting to the calls below can already reach this instance.
		CarParkUICtrl.single = this;
		this.ThiefCamera.SetActive(false);
		// Each grant from a thief adds RewardNumber to the stored money. OnDestroy removes this
		// handler, so a destroyed instance is not called.
		FreeModeThief.OnCash += new FreeModeThief.CashEvent(this.ShowReward);
		this.FreashCtrl();
		// The mask stays up for half a second after Start and is then destroyed, so later code
		// must not use blackmask.
		UnityEngine.Object.Destroy(this.blackmask, 0.5f);
	}

	private void OnDestroy()
	{
		FreeModeThief.OnCash -= new FreeModeThief.CashEvent(this.ShowReward);
	}

	public void OpenPause()
	{
		MasterAudio.PauseSoundGroup("police");
		// Cancels a pending ClosePause delayed call, or a pause opened within a second of closing
		// would be hidden again by it.
		DOTween.Kill("ClosePause", false);
		this.pause.SetActive(true);
		UITween.ShowTween("Pause", true);
	}

	public string GetTimeString(float mtime)
	{
		// For 125.7 s, minutes is 2 and seconds is (int)(125.7 - 120) = 5, giving "02:05".
		int minutes = (int)(mtime / 60f);
		int seconds = (int)(mtime - minutes * 60);
		return minutes.ToString("00") + ":" + seconds.ToString("00");
	}

	public void FreashCtrl()
	{
		CnControlType.PostFreashCtrl();
	}

	public void ClosePause()
	{
		MasterAudio.UnpauseSoundGroup("police");
		this.FreashCtrl();
		UITween.HideTween("Pause", true);
		// The panel is deactivated one second after the hide tween starts, and because time scale
		// is ignored this still runs while the game is paused. The "ClosePause" id lets OpenPause
		// cancel it.
		DOVirtual.DelayedCall(1f, delegate
		{
			this.pause.SetActive(false);
		}, true).SetId("ClosePause");
	}

	public void OpenFail()
	{
		MasterAudio.StopAllOfSound("police");
		// The police sound stops on every call, but the panel, tween and time scale change happen
		// only on the first.
		if (!this.isShowFail)
		{
			this.fail.SetActive(true);
			UITween.ShowTween("Fail", true);
			TimeManager.scale = 1f;
			this.isShowFail = true;
		}
	}

	public void OpenResult()
	{
		this.result.SetActive(true);
		UITween.ShowTween("Result", true);
	}

	public void OpenWin()
	{
		MasterAudio.StopAllOfSound("police");
		this.win.SetActive(true);
		UITween.ShowTween("win", true);
	}

	public void OpenFreePanel()
	{
		this.FreeModePanel.SetActive(true);
		UITween.ShowTween("FreeModePanel", true);
	}

	public void SetFreeInfo(int guidereward, string guideinfo)
	{
		// Concatenating with an empty string turns the int into its decimal text.
		this.GuideBonus.text = string.Empty + guidereward;
		this.TotalGuide.text = string.Empty + guidereward;
		this.GuideInfo.text = guideinfo;
	}

	public void SetWinInfo(int starB, int timeB, string starsinfoB, string timeinfoB)
	{
		this.starBonue.text = string.Empty + starB;
		this.timeBonus.text = string.Empty + timeB;
		// Total is the sum of the two bonuses, for example 300 + 150 shows "450".
		this.totalBonus.text = string.Empty + (starB + timeB);
		this.starInfo.text = starsinfoB;
		this.timeInfo.text = timeinfoB;
	}

	public void SetGoldInfo(int goldCount, string goldInfoStr)
	{
		this.goldBonues.text = goldCount.ToString();
		this.goldInfo.text = goldInfoStr;
	}

	private void Update()
	{
		this.FreashTime();
	}

	public void ShowInfo(string info)
	{
		this.infoText.text = info;
		UITween.ShowTween("ShowInfo", true);
	}

	public void FreashGoodData(string info)
	{
		this.goodText.text = info;
	}

	public void FreashGoodData2(string info)
	{
		this.goodText2.text = info;
	}

	private void FreashTime()
	{
		// Same split as GetTimeString, applied to the game rule's current time.
		int minutes = (int)(this.gameRule.time / 60f);
		int seconds = (int)(this.gameRule.time - minutes * 60);
		this.gameTimeText.text = minutes.ToString("00") + ":" + seconds.ToString("00");
	}

	public void ShowReward()
	{
		this.cashReward.PlayAnim();
		Debug.Log("Show Reward " + this.RewardNumber + " --> Time " + Time.time);
		Main.Sington().GetUserData().money += this.RewardNumber;
	}

	public void FreshGuideNum(int count)
	{
		this.GuideNumText.text = count.ToString();
		// The reward label is fixed at "100" whatever count is.
		this.GuiderewardText.text = "100";
		this.GuideAnim.PlayAnim();
		MasterAudio.PlaySound("GetReward", 1f, null, 0f, null, false, false);
	}

	public void RewardTip()
	{
		this.good_1.PlayAnim();
	}
}
