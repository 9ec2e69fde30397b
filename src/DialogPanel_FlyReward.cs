using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// The flying gift's dialog. It shows a message with either an OK button (onlyInfo) or the video
/// offer: the watch button's WatchAdWitchTwoStates_FlyReward calls OnWatchAdSucceed when the ad
/// is watched and OnNoAd when none is ready; the close button declines. Each answer hides the
/// dialog first and then runs its action, so an action may open the dialog again.
/// </summary>
public class DialogPanel_FlyReward : MonoBehaviour {
	public Text infoText;
	public GameObject okButton;
	public GameObject watchAdButton;
	public GameObject closeButton;

	Action onOk, onWatchAdSucceed, onNoAd, onClose;

	public void ShowInfo(string info, Action onOk = null, bool onlyInfo = true, Action onWatchAdSucceed = null, Action onNoAd = null, Action onClose = null){
		this.onOk = onOk;
		this.onWatchAdSucceed = onWatchAdSucceed;
		this.onNoAd = onNoAd;
		this.onClose = onClose;
		infoText.text = info;
		okButton.SetActive (onlyInfo);
		watchAdButton.SetActive (!onlyInfo);
		if (closeButton != null) {
			closeButton.SetActive (!onlyInfo);
		}
		gameObject.SetActive (true);
	}

	public void OnClickOk(){
		Answer (onOk);
	}

	public void OnClickClose(){
		Answer (onClose);
	}

	public void OnWatchAdSucceed(){
		Answer (onWatchAdSucceed);
	}

	public void OnNoAd(){
		Answer (onNoAd);
	}

	void Answer(Action action){
		onOk = onWatchAdSucceed = onNoAd = onClose = null;
		gameObject.SetActive (false);
		if (action != null) {
			action ();
		}
	}
}
