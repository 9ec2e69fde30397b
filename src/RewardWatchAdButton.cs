using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Rewarded-video button: a press with an ad ready hands the button to availableActionButton,
/// which starts the ad; with none ready the player is told. When the ad stand-in reports the video
/// watched, finishWatchAdAction gives the reward.
/// </summary>
public class RewardWatchAdButton : ZallalinComponent, IPointerClickHandler
{
	public Action finishWatchAdAction;
	public Action<RewardWatchAdButton> availableActionButton;

	public void OnPointerClick (PointerEventData eventData) {
		if (ZallalinSDK.Instance ().IsRewardAdReady ()) {
			OnAvailable ();
		} else {
			InfoWindowsCtrl.AddInfoNoAd ();
		}
	}

	protected virtual void OnAvailable () {
		if (availableActionButton != null) {
			availableActionButton (this);
		}
	}

	public override void OnRewardAdCompleted () {
		if (finishWatchAdAction != null) {
			finishWatchAdAction ();
		}
	}
}
