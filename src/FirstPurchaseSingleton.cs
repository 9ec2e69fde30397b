using System;
using milaTor.Widget;
using UnityEngine;

/// <summary>
/// The first-purchase bonus, made on first use and kept across scenes. FirstPurchaseReward turns
/// true once the bonus tip has paid out (FirstPurchaseTipW posts "PurchaseRewardEvent"); an action
/// deferred until then runs at that moment, once. The first paid offer or remove-ads purchase
/// brings the tip (ShowRewardTip).
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
	const string rewardKey = "FirstPurchaseReward";
	static FirstPurchaseSingleton _instance;

	public static FirstPurchaseSingleton instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject ("FirstPurchaseSingleton");
				DontDestroyOnLoad (go);
				_instance = go.AddComponent<FirstPurchaseSingleton> ();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Set by a purchase made before the bonus, so its own animation follows the bonus tip.
	/// </summary>
	public Action actionAfterFirstRewardTip;

	public bool FirstPurchaseReward { get { return PlayerPrefs.GetInt (rewardKey, 0) == 1; } }

	void Awake () {
		NotificationCenter.DefaultCenter.AddObserver (this, "PurchaseRewardEvent");
	}

	void PurchaseRewardEvent () {
		PlayerPrefs.SetInt (rewardKey, 1);
		Action action = actionAfterFirstRewardTip;
		actionAfterFirstRewardTip = null;
		if (action != null) {
			action ();
		}
	}

	/// <summary>
	/// After a paid purchase: the bonus tip opens while the bonus is still to be had and the tip
	/// is not already open.
	/// </summary>
	public void ShowRewardTip () {
		if (!FirstPurchaseReward && WidgetManager.Instance.GetWidget (WidgetName.FirstPurchaseTipPanel) == null) {
			WidgetManager.Instance.Push (WidgetName.FirstPurchaseTipPanel, true, false, false, false);
		}
	}

	/// <summary>
	/// True while the first-purchase bonus is still to be had, so its button and tips show.
	/// </summary>
	public bool CheckButtonState () {
		return !FirstPurchaseReward;
	}
}
