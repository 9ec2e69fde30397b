// Shop, offers and daily rewards: the shop, offers and remove-ads billed through the stand-in,
// the daily bonus and its streak, the daily spin; then the rules they rest on. Yesterday or a gap
// is the saved day in PlayerPrefs.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// This is the first-purchase offer for cashPackUnlock2; WalletTests shows that selling
	/// cashPackUnlock2 also sells it.
	/// </summary>
	const string Outlet = "OutletsPanel/cashPackUnlock2_FirstPurchase";

	static GDEUserDataData User { get { return Main.Sington ().GetUserData (); } }

	/// <summary>
	/// Unlike the WalletTests helper, this one does not assert that the key exists.
	/// </summary>
	static GDEUnLockItemData Item (string key) { return GDEDataExtensions.TryGetCustom<GDEUnLockItemData> (key); }

	static bool Active (string path) { return Host.Find (path).activeInHierarchy; }

	static bool Top (WidgetName id) { return WidgetManager.Instance.CheckTopWidget (id); }

	static void Cover ()
	{
		Host.LoadScene ("Cover");
		Host.Step ();
	}

	static void DaysAgo (int days) { PlayerPrefs.SetInt ("NowDay", DateTime.Now.DayOfYear - days); }

	/// <summary>
	/// Opens the daily panel from the top bar, claims if asked, closes it; the day it showed as today.
	/// </summary>
	static int Visit (bool claim = false)
	{
		Click ("Canvas/TopBar/Daily");
		Host.RunSeconds (1f);
		// Today is the index of the first day in the list whose today flag is active, or -1 if
		// none is.
		int today = Host.Find ("DailyPanel/DailyBonus").GetComponent<DailyBonusControl> ().dayList.FindIndex (d => d.todayFlag.activeSelf);
		if (claim) {
			Click ("DailyPanel/DailyBonus/GetReward");
			Host.RunSeconds (1f);
		}
		// The second click on the top bar's Daily button closes the panel, so each Visit leaves
		// the cover as it found it.
		Click ("Canvas/TopBar/Daily");
		Host.RunSeconds (1f);
		return today;
	}

	[Fact]
	public void TheShopOffersAndRemoveAdsBillUnpaidAndGrantNothing ()
	{
		// With cashPackUnlock3 out of stock, its first-purchase outlet must show SoldOut and the
		// click on it must not bill.
		Item ("cashPackUnlock3").goodCount = 0;
		Cover ();
		Click ("Canvas/TopBar/Cash");
		Click ("ShopPanle/Root/CashPack2");
		Click ("ShopPanle/Root/RemoveAD");
		CultureInfo culture = CultureInfo.CurrentCulture;
		// The culture is given a comma decimal separator and a space group separator while the
		// outlets open; the asserts below expect the percent and the price written as before, not
		// in that culture.
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone ();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = " ";
		CultureInfo.CurrentCulture = comma;
		try {
			Click ("Canvas/TopBar/Outlets");
			Host.RunSeconds (1f);
		} finally {
			// Restored in finally, so a failure cannot leave later tests in the comma culture.
			CultureInfo.CurrentCulture = culture;
		}
		Assert.Equal ("67% OFF", Host.Find (Outlet + "/Promotion/Off").GetComponent<Text> ().text);
		Assert.Equal ("$ 0.99", Host.Find (Outlet + "/Price").GetComponent<Text> ().text);
		Click (Outlet);
		Assert.True (Active ("OutletsPanel/cashPackUnlock3_FirstPurchase/SoldOut"));
		Click ("OutletsPanel/cashPackUnlock3_FirstPurchase");
		Click ("Canvas/TopBar/FirstPurchase");
		Host.RunSeconds (1f);
		Click ("FirstPurchasePanel/specialOfferPack_FirstPurchase");
		Click ("Canvas/SpecialOffers/Timer");
		Click ("Canvas/SpecialOffers/Items/specialOfferUnlockItem1");
		Host.RunSeconds (8f);

		// Five purchases are billed unpaid: CashPack2, RemoveAD, the cashPackUnlock2 outlet, the
		// first-purchase pack and the special offer item. The sold-out outlet does not bill.
		Assert.Equal (5, Regex.Matches (log.ToString (), @"\(unpaid\)").Count);
		// Nothing unpaid is granted: money stays at the starting 2000, the stock counts are
		// unchanged, and car11 stays locked.
		Assert.Equal (2000, User.money);
		Assert.Equal (1, Item ("cashPackUnlock2").goodCount);
		Assert.Equal (1, Item ("specialOfferPack_FirstPurchase").goodCount);
		Assert.Equal (0, PlayerPrefs.GetInt ("RemoveLargeHouseAD"));
		Assert.Null (WidgetManager.Instance.GetWidget (WidgetName.FirstPurchaseTipPanel));
		Assert.False (GDEDataExtensions.TryGetCustom<GDECarData> ("car11").isunlock);
	}

	[Fact]
	public void APaidPurchaseGrantsOnceAndTheFirstOneBringsTheBonusTipOnce ()
	{
		Cover ();
		ZallalinSDK.TestPaid = true;
		Click ("Canvas/TopBar/Outlets");
		Host.RunSeconds (1f);
		Click (Outlet);
		// The paid outlet pays 18000, taking 2000 to 20000. Both the pack and its first-purchase
		// link drop to 0 stock.
		Assert.Equal (20000, User.money);
		Assert.Equal (0, Item ("cashPackUnlock2").goodCount);
		Assert.Equal (0, Item ("cashPackUnlock2_FirstPurchase").goodCount);
		Assert.True (Active (Outlet + "/SoldOut"));
		// A second click on the sold-out outlet must bring up the first-purchase tip, not a second
		// grant.
		Click (Outlet);
		Assert.True (Top (WidgetName.FirstPurchaseTipPanel));
		Host.RunSeconds (7.5f);
		// The first-purchase bonus pays 100000 (20000 to 120000) and unlocks car11 only, not car2.
		Assert.Equal (120000, User.money);
		Assert.True (GDEDataExtensions.TryGetCustom<GDECarData> ("car11").isunlock);
		Assert.False (GDEDataExtensions.TryGetCustom<GDECarData> ("car2").isunlock);
		Assert.True (FirstPurchaseSingleton.instance.FirstPurchaseReward);
		Assert.True (Top (WidgetName.OutletsTipPanel));
		Host.RunSeconds (8f);

		Click ("Canvas/TopBar/Cash");
		Click ("ShopPanle/Root/RemoveAD");
		Click ("ShopPanle/Root/CashPack1");
		Click ("Canvas/SpecialOffers/Timer");
		Click ("Canvas/SpecialOffers/Items/specialOfferUnlockItem1");
		Host.RunSeconds (1f);
		// RemoveAD pays nothing, while CashPack1 and the special offer item together add 75000,
		// shown as 60000 + 5000 + 10000.
		Assert.Equal (120000 + 60000 + 5000 + 10000, User.money);
		// Remove-ads is kept in PlayerPrefs as 1. The first-purchase tip does not come back for
		// later purchases.
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveLargeHouseAD"));
		Assert.True (Top (WidgetName.RemoveAdTipPanel));
		Assert.Null (WidgetManager.Instance.GetWidget (WidgetName.FirstPurchaseTipPanel));
		// Four bills are paid: the outlet, RemoveAD, CashPack1 and the offer item. The second
		// outlet click is not among them.
		Assert.Equal (4, Regex.Matches (log.ToString (), @"\(paid\)").Count);
	}

	[Fact]
	public void TheDailyPanelPaysOneClaimADayAndTheAdRewardOnlyWithAnAd ()
	{
		Cover ();
		Click ("Canvas/TopBar/Daily");
		Host.RunSeconds (0.5f);
		Assert.True (Active ("DailyPanel/DailyBonus/Day1/Today"));
		Click ("DailyPanel/DailyBonus/GetReward");
		Host.RunSeconds (1f);
		// The day 1 claim pays 500, taking 2000 to 2500, and a second claim the same day is
		// refused by the button.
		Assert.Equal (2500, User.money);
		Assert.True (Active ("DailyPanel/DailyBonus/Day1/HasGet"));
		Assert.False (Host.Click (Host.Find ("DailyPanel/DailyBonus/GetReward")));

		Click ("DailyPanel/DailyBonus/WatchAd");
		Host.RunSeconds (4f);
		// Without a ready ad, the ad reward pays nothing and the red dot stays lit.
		Assert.Contains ("No video", Host.Find ("InfoWindows/Message").GetComponent<Text> ().text);
		Assert.Equal (2500, User.money);
		Assert.True (Active ("Canvas/TopBar/Daily/RedPoint"));
		ZallalinSDK.TestAdReady = true;
		Click ("DailyPanel/DailyBonus/WatchAd");
		Host.RunSeconds (4f);
		// A watched ad pays 500 more. With both rewards taken, the red dot goes out.
		Assert.Equal (3000, User.money);
		Assert.False (Active ("Canvas/TopBar/Daily/RedPoint"));
	}

	[Fact]
	public void TheStreakGrowsOnConsecutiveClaimedDaysAndRestartsAfterAGap ()
	{
		// The saved day is set to yesterday, day number 2 and claimed, so the test expects today
		// to show as index 3.
		PlayerPrefs.SetInt ("DayNumber", 2);
		PlayerPrefs.SetInt ("HasGotReward", 1);
		DaysAgo (1);
		Cover ();
		Assert.Equal (3, Visit ());
		Assert.Equal (3, Visit (true));
		// That claim pays 2000, taking 2000 to 4000.
		Assert.Equal (4000, User.money);
		DaysAgo (2);
		// A saved day two days back is a gap, and today shows as index 0 again.
		Assert.Equal (0, Visit ());
		DaysAgo (1);
		// After the restart, index 0 is claimed; with the saved day moved back to yesterday, the
		// next visit shows index 1.
		Assert.Equal (0, Visit (true));
		DaysAgo (1);
		Assert.Equal (1, Visit ());
	}

	[Fact]
	public void OnlyTodaysTakenRewardsPutTheDailyRedDotOut ()
	{
		PlayerPrefs.SetInt ("HasGotReward", 1);
		PlayerPrefs.SetInt ("HasGotADsReward", 1);
		// With both rewards taken and the saved day set to today, the dot is out; when the same
		// flags are left on yesterday, it lights again.
		DaysAgo (0);
		Cover ();
		Assert.False (Active ("Canvas/TopBar/Daily/RedPoint"));
		DaysAgo (1);
		Cover ();
		Assert.True (Active ("Canvas/TopBar/Daily/RedPoint"));
	}

	[Fact]
	public void TheDailySpinPaysOnePrizeADayAndTheTopBarLightFollows ()
	{
		Cover ();
		Assert.True (Active ("Canvas/TopBar/DailySpin/RedPoint"));
		Click ("Canvas/TopBar/DailySpin");
		Host.RunSeconds (0.5f);
		Click ("SpinPrizeWheelPanel/Spin");
		// The win is read as the money gained over the starting 2000, and it must be one of the
		// lottery slots' coin prizes.
		int won = User.money - 2000;
		Assert.Contains (won, GDEDataExtensions.GetDataList<GDELotteryData> ().ConvertAll (l => l.unLockItem.coin));
		Assert.True (DailyLotteryReward.HasUsedNormalLottery);
		Assert.False (Active ("Canvas/TopBar/DailySpin/RedPoint"));
		// A second spin the same day pays nothing and shows the come-back message.
		Click ("SpinPrizeWheelPanel/Spin");
		Assert.Equal (2000 + won, User.money);
		Assert.Equal ("Come back tomorrow", Host.Find ("SpinPrizeWheelPanel/Prize").GetComponent<Text> ().text);

		// Saving yesterday's date in yyyy-MM-dd form clears the used flag, and the next spin pays
		// again.
		PlayerPrefs.SetString ("NormalLotteryDay", DateTime.Now.AddDays (-1).ToString ("yyyy-MM-dd"));
		Assert.False (DailyLotteryReward.HasUsedNormalLottery);
		Click ("SpinPrizeWheelPanel/Spin");
		Assert.True (User.money > 2000 + won);
	}

	[Fact]
	public void ASpinWinsASlotByItsProbability ()
	{
		foreach (GDELotteryData slot in GDEDataExtensions.GetDataList<GDELotteryData> ())
			slot.probability = slot.Key == "Lottery9" ? 0.5f : 0;
		Cover ();
		Click ("Canvas/TopBar/DailySpin");
		Click ("SpinPrizeWheelPanel/Spin");
		Assert.Equal (7000, User.money);
		Assert.Equal ("Lottery9: 5000", Host.Find ("SpinPrizeWheelPanel/Prize").GetComponent<Text> ().text);
	}
}
