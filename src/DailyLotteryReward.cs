using System;
using UnityEngine;

/// <summary>
/// The prize wheel's daily free spin, kept in PlayerPrefs by the date it was used.
/// </summary>
public class DailyLotteryReward : MonoBehaviour
{
	const string normalLotteryDay = "NormalLotteryDay";

	/// <summary>
	/// True once today's free spin is used; false again the next day.
	/// </summary>
	public static bool HasUsedNormalLottery {
		get { return PlayerPrefs.GetString (normalLotteryDay, string.Empty) == Today; }
		set { PlayerPrefs.SetString (normalLotteryDay, value ? Today : string.Empty); }
	}

	static string Today { get { return DateTime.Now.ToString ("yyyy-MM-dd"); } }
}
