/*
 * Shows one of two objects depending on whether the SDK reports a rewarded ad ready, polling every
 * frame and refreshing only when the answer changes. Clicking plays the ad or fires onNoAvailable;
 * OnRewardAdCompleted, which overrides the base hook, polls again and fires OnReward.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 飞行礼物视频播放
/// </summary>
public class WatchAdWitchTwoStates_FlyReward : ZallalinComponent
{

	public bool adStateFlag;

	[Serializable]
	public class WatchAdButton : UnityEvent{}
	public WatchAdButton onNoAvailable = new WatchAdButton();
	public WatchAdButton OnReward = new WatchAdButton();


	public GameObject availableObject;
	public GameObject noAvailableObject;

	public bool preAdStateFalg = true;

	void Awake()
	{
		// Uses the serialized adStateFlag until the first poll.
		SetAdState();
	}

	void Update()
	{
		CheckVidwoAdPreloadState();
	}

	[ContextMenu("CheckVidwoAdPreloadState")]
	public void CheckVidwoAdPreloadState()
	{
		adStateFlag = ZallalinSDK.Instance().IsRewardAdReady();
		if(preAdStateFalg != adStateFlag)
		{
			SetAdState();
		}
	}
	/// <summary>
	/// 设置广告状态
	/// </summary>
	[ContextMenu("SetAdState")]
	public void SetAdState()
	{
		if(availableObject != null)
		{
			availableObject.gameObject.SetActive(adStateFlag);
		}
		if(noAvailableObject != null)
		{
			noAvailableObject.gameObject.SetActive(!adStateFlag);
		}
		preAdStateFalg = adStateFlag;
	}

	public void OnClickWatchVideo()
	{
		// Uses the last polled flag, not a fresh query.
		if(adStateFlag)
		{
			ZallalinSDK.Instance().WatchRewardAd(this);
		}
		else if(onNoAvailable != null)
		{
			onNoAvailable.Invoke();
		}
	}

	public override void OnRewardAdCompleted ()
	{
		CheckVidwoAdPreloadState();
		if(OnReward != null)
		{
			OnReward.Invoke();
		}
	}
}
