/*
 * Starts an in-app purchase for key through the SDK when the button is released. On success it
 * records the purchase, adds coinNumber to the player's money, turns off banner, house and
 * interstitial ads, closes the panel and shows the first-purchase tip. The reward popup is shown
 * here only if showedItemAniamtor is still set; otherwise it was handed to FirstPurchaseSingleton
 * to run later.
 */
using System;
using DG.Tweening;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class UsdRemoveADButton : ZallalinComponent, IPointerUpHandler, IEventSystemHandler
{
	public string key = "RemoveAD";

	public int coinNumber = 60000;

	public void OnPointerUp(PointerEventData eventData)
	{
		// If the first-purchase reward has not been given, the flag is cleared and the popup call
		// is stored on FirstPurchaseSingleton, so BuySucceeded skips its own popup.
		if (!FirstPurchaseSingleton.instance.FirstPurchaseReward)
		{
			this.showedItemAniamtor = false;
			FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = new Action(this.ShowItemAniamtorWithoutCheck);
		}
		ZallalinSDK.Instance().BillItem(this, this.key);
	}

	public override void BuySucceeded()
	{
		PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
		Main.Sington().GetUserData().money += this.coinNumber;
		ZallalinSDK.Instance().CloseAdMobeBannerAllTheTime();
		ZallalinSDK.Instance().CloseHouseAdAllTheTime();
		ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
		this.ShowItemAniamtor();
		this.Close();
		FirstPurchaseSingleton.instance.ShowRewardTip();
	}

	public void Close()
	{
		UITween.HideTween("RemoveAdPanel", true);
		if (this.closeAdditionAction != null)
		{
			this.closeAdditionAction.Invoke();
		}
	}

	public void ShowItemAniamtor()
	{
		// A false flag means the popup was already shown or was deferred, which prevents it from
		// being pushed twice.
		if (!this.showedItemAniamtor)
		{
			return;
		}
		this.ShowItemAniamtorWithoutCheck();
	}

	public void ShowItemAniamtorWithoutCheck()
	{
		DOVirtual.DelayedCall(0.5f, delegate()
		{
			this.ShowItemAniamtorWithoutDelay();
		}, true);
	}

	private void ShowItemAniamtorWithoutDelay()
	{
		// The flag is reset before pushing, so any later ShowItemAniamtor call returns early until
		// the flag is set again.
		this.showedItemAniamtor = false;
		wSingleton<WidgetManager>.Instance.Push(WidgetName.RemoveAdTipPanel, true, true, false, false);
		RemoveAdTipW removeAdTipW = wSingleton<WidgetManager>.Instance.GetWidget(WidgetName.RemoveAdTipPanel) as RemoveAdTipW;
	}

	public bool showedItemAniamtor = true;

	public UnityEvent closeAdditionAction = new UnityEvent();
}
