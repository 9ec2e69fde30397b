using System;
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The prize wheel's daily free spin, kept in PlayerPrefs by the date it was used: one prize of
/// the Lottery records, drawn by their probability and paid into the wallet.
/// </summary>
public class DailyLotteryReward : MonoBehaviour
{
	const string normalLotteryDay = "NormalLotteryDay";

	public Text prizeText;

	/// <summary>
	/// True once today's free spin is used; false again the next day.
	/// </summary>
	public static bool HasUsedNormalLottery {
		get { return PlayerPrefs.GetString (normalLotteryDay, string.Empty) == Today; }
		set { PlayerPrefs.SetString (normalLotteryDay, value ? Today : string.Empty); }
	}

	static string Today { get { return DateTime.Now.ToString ("yyyy-MM-dd"); } }

	/// <summary>
	/// The free spin: refused once used today; else a slot wins with the chance of its probability
	/// against the sum, pays its coins and gold, and the top bar's light is told.
	/// </summary>
	public void OnNormalLottery () {
		if (HasUsedNormalLottery) {
			prizeText.text = "Come back tomorrow";
			return;
		}
		List<GDELotteryData> slots = GDEDataExtensions.GetDataList<GDELotteryData> ();
		float sum = 0;
		for (int i = 0; i < slots.Count; i++)
			sum += slots [i].probability;
		float draw = UnityEngine.Random.value * sum;
		GDELotteryData prize = slots [slots.Count - 1];
		for (int i = 0; i < slots.Count; i++) {
			draw -= slots [i].probability;
			if (draw < 0) {
				prize = slots [i];
				break;
			}
		}
		GDEUnLockItemData item = prize.unLockItem;
		if (item.coin > 0)
			Main.EarnMoney (item.coin, true, false);
		if (item.gold > 0)
			Main.EarnMoney (item.gold, true, true);
		HasUsedNormalLottery = true;
		prizeText.text = prize.Key + ": " + item.coin;
		NotificationCenter.DefaultCenter.PostNotification (this, "FreshDailySpinButton");
	}
}
