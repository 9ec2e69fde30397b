/*
 * Picks a reward action by weight. SetActionList turns the weights into normalized cumulative
 * ranges, GetRandomActionIndex finds the range that holds a random draw, and InvokeRandomAction
 * fires that action. A separate first-reward action can pre-empt the draw once, tracked in
 * PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
/// <summary>
/// 飞行礼物奖励
/// </summary>
public class FlyRewards : MonoBehaviour 
{
	[Serializable]
	public class ActionConfigure
	{
		public float weight;
		public UnityEvent action = new UnityEvent();

		public ActionConfigure()
		{}

		public ActionConfigure(UnityAction action,float weight)
		{
			this.weight = weight;
			this.action.RemoveAllListeners();
			if(action != null)
			{
				this.action.AddListener(action);
			}
		}
	}

	public bool onlyFirstGiftReward = true;

	string GiftFlyRewardFirstTimePrefsKey = "GiftFlyRewardFirstReward";

	public ActionConfigure firstRewardAction = new ActionConfigure();
	public List<ActionConfigure> actionList = new List<ActionConfigure>();

	public List<Vector3> actionRateList = new List<Vector3>();


	void Start () 
	{
		if(actionList.Count!= 0)
		{
			SetActionList(actionList.ToArray());
		}
	}

	public void AddActionList(UnityAction action,float weight)
	{
		actionList.Add(new ActionConfigure(action,weight));
		SetActionList(actionList.ToArray());
	}

	public void SetActionList(params ActionConfigure[] actions)
	{
		actionRateList.Clear();
		// actionList is cleared here and refilled from actions, so callers hand in a ToArray copy.
		actionList.Clear();
		float totalWeight = 0;
		for(int i = 0 ; i < actions.Length ; i ++)
		{
			// Each entry stores (start, end, weight), and dividing the Vector3 normalizes all
			// three. Example: weights 1 and 3 give (0, 0.25, 0.25) and (0.25, 1, 0.75).
			Vector3 rate = new Vector3(totalWeight,totalWeight + actions[i].weight,actions[i].weight);
			totalWeight += actions[i].weight;
			actionRateList.Add(rate);
			actionList.Add(actions[i]);
		}
		for(int i = 0 ; i < actionRateList.Count ; i ++)
		{
			actionRateList[i] /= totalWeight;
		}

	}

	public int GetRandomActionIndex()
	{
		// Ranges are half-open [x, y), but the last also takes a draw at or past its end (1 itself,
		// or a sum just below 1). An empty list returns -1.
		float rand = UnityEngine.Random.Range(0.0f,1.0f);
		for(int i = 0 ; i < actionRateList.Count ; i ++)
		{
			if(actionRateList[i].x <= rand)
			{
				if(rand < actionRateList[i].y || i == actionRateList.Count - 1)
				{
					return i;
				}
			}
		}
		return -1;
	}

	public void InvokeRandomAction()
	{
		// The weight of the first-reward action is zeroed on the first call, so it is tried at
		// most once per component. With onlyFirstGiftReward set, it fires only if the PlayerPrefs
		// flag was never saved; otherwise the weighted draw follows.
		if(firstRewardAction.weight > 0)
		{
			firstRewardAction.weight = 0;

			if(!onlyFirstGiftReward || PlayerPrefs.GetInt(GiftFlyRewardFirstTimePrefsKey,0) == 0)
			{
				PlayerPrefs.SetInt(GiftFlyRewardFirstTimePrefsKey,1);
				firstRewardAction.action.Invoke();
				Debug.Log(GiftFlyRewardFirstTimePrefsKey,gameObject);
				return;
			}
		}

		int index = GetRandomActionIndex();

		Debug.Log("Random Action Index " + index + " --> TIme  " + Time.time);

		if(index != -1)
		{
			UnityEvent action = actionList[index].action;
			if(action != null)
			{
				action.Invoke();
			}
		}
		else
		{
			Debug.LogError("Null Action",gameObject);
		}
	}



	//播放奖励动画
	//---count：奖励数量
	//---rewardValueText：奖励值的文本
	//---anim：动画控件（设置数字动画播放控件）
	//---rewardValueAction：动画播放完成的回调
	public static void PlayRewardAnim(int count,Text rewardValueText,GetRewardAnim anim,Action rewardValueAction)
	{
		// Without a text or an animation the callback runs at once; otherwise it runs after
		// anim.animTime, with the delay ignoring time scale.
		if(rewardValueText != null && anim != null)
		{
			rewardValueText.text = "+" + (count).ToString();
			anim.PlayAnim();

			DOVirtual.DelayedCall(anim.animTime,delegate 
			{
				rewardValueAction.Invoke();
			},true);
		}
		else
		{
			rewardValueAction.Invoke();
		}
	}
}
