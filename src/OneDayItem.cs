using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// One day of the daily bonus (DailyBonusControl): its reward, paid again for watching an ad, and
/// its looks: claimed, today, normal reward to take, ad reward to take.
/// </summary>
public class OneDayItem : MonoBehaviour
{
	public int coin = 500;
	public int gold;
	public Text rewardText;
	public GameObject hasGetFlag;
	public GameObject todayFlag;
	public GameObject nomalRewardFlag;
	public GameObject watchAdsFlag;
	public float animTime = 0.5f;

	void Start () {
		if (rewardText != null) {
			rewardText.text = coin > 0 ? coin.ToString () : gold.ToString ();
		}
	}

	public void SetToHasGet () {
		UnlockTypePanel.ToggleOjectActive (hasGetFlag, true);
		SetGetNomalReward (false);
		UnlockTypePanel.ToggleOjectActive (watchAdsFlag, false);
	}

	public void SetTodayChoosed () {
		UnlockTypePanel.ToggleOjectActive (todayFlag, true);
		SetGetNomalReward (!DailyBonusControl.HasGotNomalReward ());
	}

	public void SetGetNomalReward (bool show) {
		UnlockTypePanel.ToggleOjectActive (nomalRewardFlag, show);
	}

	public void SetWatchAds () {
		UnlockTypePanel.ToggleOjectActive (watchAdsFlag, true);
	}

	public void GetNomalReward (Action onDone) {
		PlayGetAnim (nomalRewardFlag, onDone);
	}

	public void GetADsReward (Action onDone) {
		PlayGetAnim (watchAdsFlag, onDone);
	}

	/// <summary>
	/// The claimed mark pops in, the reward flag goes, then onDone runs (unscaled time).
	/// </summary>
	void PlayGetAnim (GameObject rewardFlag, Action onDone) {
		UnlockTypePanel.ToggleOjectActive (rewardFlag, false);
		if (hasGetFlag != null) {
			Vector3 scale = hasGetFlag.transform.localScale;
			hasGetFlag.SetActive (true);
			hasGetFlag.transform.localScale = Vector3.zero;
			hasGetFlag.transform.DOScale (scale, animTime).SetEase (Ease.OutElastic).SetUpdate (true);
		}
		DOVirtual.DelayedCall (animTime, () => onDone (), true);
	}

	public void InvokeRewardEvent (bool nomalReward, bool watchAdsReward) {
		int times = (nomalReward ? 1 : 0) + (watchAdsReward ? 1 : 0);
		if (coin > 0 && times > 0) {
			Main.EarnMoney (coin * times, true, false);
		}
		if (gold > 0 && times > 0) {
			Main.EarnMoney (gold * times, true, true);
		}
	}
}
