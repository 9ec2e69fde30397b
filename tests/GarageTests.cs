// Garage: browsing the cars, unlocking by the unlock type, paint and wheels, upgrades, then the
// rules they rest on: only an unlocked car is kept, the unlock type picks the payments, the price
// checks, the upgrade's top level.
using System;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test gets GameTest's fresh engine and freshly loaded data, so a car unlocked or coins spent
/// in one test do not carry into the next.
/// </summary>
public class GarageTests : GameTest
{
	/// <summary>
	/// The garage, its daily panel already seen today.
	/// </summary>
	static Garage Open ()
	{
		// Written before the scene loads, so the garage reads the value on its first frame.
		PlayerPrefs.SetInt ("IsFirstEnter_TodayData", DateTime.Now.DayOfYear);
		Host.LoadScene ("Garage");
		// One frame runs the scene's start-up code before the static instance is read.
		Host.Step ();
		return Garage._intance;
	}

	static GDECarData Car (string key)
	{
		GDECarData car;
		key.TryGetCustom (out car);
		return car;
	}

	/// <summary>
	/// Garage panels are hidden by scale, not by deactivating. Visibility therefore means a full
	/// unit scale, and a tween caught midway counts as hidden.
	/// </summary>
	static bool Shown (string path) { return Host.Find (path).transform.localScale == Vector3.one; }

	/// <summary>
	/// Read through Main each time rather than cached, so it reflects the data loaded by this
	/// test's constructor.
	/// </summary>
	static GDEUserDataData User { get { return Main.Sington ().GetUserData (); } }

	const string Lock = "Canvas/BuyCarBanner/CarLock";

	/// <summary>
	/// A press whose bill is paid or whose ad is ready and watched.
	/// </summary>
	static void Answered (string path)
	{
		// Both flags together cover either payment path. The finally puts them back so that a
		// failing click does not leave later presses answered.
		ZallalinSDK.TestPaid = ZallalinSDK.TestAdReady = true;
		try {
			Click (path);
		} finally {
			ZallalinSDK.TestPaid = ZallalinSDK.TestAdReady = false;
		}
	}

	static void Back ()
	{
		Click ("Canvas/Back");
		// The wait lets the leaving transition finish, so the kept choice is checked after the
		// garage has written it.
		Host.RunSeconds (1.1f);
	}

	[Fact]
	public void BrowsingShowsEachCarWithItsStatsAndTheChosenCarStays ()
	{
		// car2 is unlocked beforehand so choosing it can be kept. Cell 10 holds a locked car, so
		// its lock banner shows, while cell 1 holds car2.
		Car ("car2").isunlock = true;
		Open ();
		Click ("Canvas/BuyCarBanner/Cars/Cell 10");
		Assert.Equal ("600", Text ("Canvas/Stats/Hp/Value"));
		// The lock banner scales in and out, and 0.4 seconds lets it reach full or zero before
		// Shown compares it.
		Host.RunSeconds (0.4f);
		Assert.True (Shown (Lock));
		Click ("Canvas/BuyCarBanner/Cars/Cell 1");
		Assert.Equal ("car2", Text ("Canvas/BuyCarBanner/Cars/Cell 1/Name"));
		Assert.Equal ("330", Text ("Canvas/Stats/Hp/Value"));
		Assert.Equal ("23", Text ("Canvas/Stats/Speed/Value"));
		Assert.Equal ("32", Text ("Canvas/Stats/Handling/Value"));
		Host.RunSeconds (0.4f);
		Assert.False (Shown (Lock));
		Back ();
		Assert.Equal ("car2", User.nowcar);
		// Reopening maps the kept key back to its cell, and car2 sits at index 1.
		Assert.Equal (1, Open ().nowCar);
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void ALockedCarShownOnLeavingIsNotKept ()
	{
		Open ();
		// Cell 2 is a locked car; leaving with it on show keeps the last unlocked choice, car1.
		Click ("Canvas/BuyCarBanner/Cars/Cell 2");
		Back ();
		Assert.Equal ("car1", User.nowcar);
	}

	[Fact]
	public void ACarIsBoughtWithCoinsAndTooFewOfferTheShop ()
	{
		GDEUnLockItemData stock;
		"carUnlock2".TryGetCustom (out stock);
		// carUnlock2 is car2's unlock stock; with one in stock, buying car2 takes it to zero. Cell
		// 2's price is more than the starting 2000, but car2's is not: 2000 less its price leaves
		// 500, so it costs 1500.
		stock.goodCount = 1;
		Open ();
		Click ("Canvas/BuyCarBanner/Cars/Cell 2");
		Click (Lock + "/Coin");
		Assert.Equal ("Not enough coins!?", Text ("InfoWindows/Message"));
		Click ("InfoWindows/Yes");
		Assert.True (WidgetManager.Instance.CheckTopWidget (WidgetName.ShopPanle));
		// Popping the shop makes the garage's cells clickable again.
		WidgetManager.Instance.Pop (true);

		Click ("Canvas/BuyCarBanner/Cars/Cell 1");
		Click (Lock + "/Coin");
		Assert.Equal (500, User.money);
		Assert.True (Car ("car2").isunlock);
		Assert.Equal (0, GDEDataExtensions.TryGetCustom<GDEUnLockItemData> ("carUnlock2").goodCount);
		Assert.False (Host.Find ("Canvas/BuyCarBanner/Cars/Cell 1/Lock").activeSelf);
	}

	[Fact]
	public void TheUnlockTypeShowsItsPaymentsAndAdsAndBillsUnlockOnlyWhenAnswered ()
	{
		Open ();
		// The payment buttons expected for cells 3 to 10, at index cell minus 3, in the lock's
		// child order; for example, cell 10 maps to Gift. Walking downward leaves cell 3, with
		// WatchAd, on show when the loop ends.
		string[] shown = { "Coin WatchAd", "Gold", "Coin", "Coin Gold", "Coin", "Gold", "Gold Dollar", "Gift" };
		for (int i = 10; i >= 3; i--) {
			Click ("Canvas/BuyCarBanner/Cars/Cell " + i);
			string types = "";
			foreach (Transform b in Host.Find (Lock).transform)
				types += b.gameObject.activeSelf ? " " + b.name : "";
			Assert.Equal (shown [i - 3], types.Trim ());
			if (i == 10) {
				Click (Lock + "/Gift");
				Assert.True (WidgetManager.Instance.CheckTopWidget (WidgetName.FirstPurchasePanel));
				WidgetManager.Instance.Pop (true);
			} else if (i == 9) {
				Click (Lock + "/Dollar");
				// GameTest leaves the bill unpaid, so a plain click keeps car10 (cell 9) locked
				// until the press is answered.
				Assert.False (Car ("car10").isunlock);
				Answered (Lock + "/Dollar");
				Assert.True (Car ("car10").isunlock);
			}
		}
		Click (Lock + "/WatchAd");
		Assert.StartsWith ("No video", Text ("InfoWindows/Message"));
		Assert.False (Car ("car4").isunlock);
		Answered (Lock + "/WatchAd");
		Assert.True (Car ("car4").isunlock);
		// The ad unlock costs no coins, so the balance is still the starting 2000.
		Assert.Equal (2000, User.money);

		foreach (string message in new[] { "Unlock this paint?", "Unlock these wheels?" }) {
			WatchAdToUnlockItem.AddInfo (Host.Find ("Canvas"), message, "100");
			Assert.Equal (message, Text ("Canvas/WatchAdToUnlockItem/Info"));
		}
	}

	[Fact]
	public void APaintIsTriedOnBoughtAndKeptForItsCarAndAnUnboughtOneIsTakenOff ()
	{
		Open ();
		Click ("Canvas/Tabs/Paint");
		Click ("Canvas/PaintBanner/Paints/Cell 1");
		// Trying a paint sets temppaint and the body's texture at once, while nowpaint stays on
		// the owned paint until it is bought.
		Assert.Equal ("car1_Paint2", Car ("car1").temppaint.Key);
		Assert.Equal ("car1_Paint2", Host.Find ("BusSpace/car1(Clone)/Body").GetComponent<Renderer> ().sharedMaterial.mainTexture.name);
		Assert.Equal ("car1_Paint1", Car ("car1").nowpaint.Key);
		Assert.Equal ("500", Text ("Canvas/PaintBanner/Unlock/Coin/Price"));
		Back ();
		// Leaving without buying resets the tried paint to the owned one.
		Assert.Equal ("car1_Paint1", Car ("car1").temppaint.Key);

		Open ();
		Click ("Canvas/Tabs/Wheel");
		Click ("Canvas/WheelBanner/Wheels/Cell 2");
		Click ("Canvas/WheelBanner/Unlock/Coin");
		Click ("Canvas/Tabs/Paint");
		Click ("Canvas/PaintBanner/Paints/Cell 1");
		Click ("Canvas/PaintBanner/Unlock/Coin");
		Back ();
		// 2000 less 500 for the paint and the wheel's price leaves 700, so the wheel cost 800.
		Assert.Equal (700, User.money);
		Assert.Equal ("car1_Paint2", Car ("car1").nowpaint.Key);
		Assert.Equal ("car1_Wheel3", Car ("car1").nowwheel.Key);
		// Buying for car1 leaves car2's paint as it was.
		Assert.Equal ("car2_Paint1", Car ("car2").nowpaint.Key);

		Open ();
		Click ("Canvas/Tabs/Paint");
		Click ("Canvas/PaintBanner/Paints/Cell 4");
		// Choosing owned cell 0 makes it current and drops the unbought cell 4 trial.
		Click ("Canvas/PaintBanner/Paints/Cell 0");
		Assert.Equal ("car1_Paint1", Car ("car1").nowpaint.Key);
	}

	[Fact]
	public void AnUpgradeIsPaidAndRaisesTheStatsAndTheBadgesFollowTheBalance ()
	{
		Open ();
		// 0.3 seconds lets the badges settle before all four are checked.
		Host.RunSeconds (0.3f);
		foreach (string tab in new[] { "BuyCar", "Paint", "Wheel", "Upgrade" })
			Assert.True (Host.Find ("Canvas/Tabs/" + tab + "/RedPoint").activeSelf);
		Click ("Canvas/Tabs/Upgrade");
		Click ("Canvas/UpgardeBanner/UpgradeButton/Coin");
		// 2000 less the upgrade leaves 1000, so the first level costs 1000; speed and HP rise by
		// one and ten.
		Assert.Equal (1000, User.money);
		Assert.Equal (1, Car ("car1").nowLevel);
		Assert.Equal ("1", Text ("Canvas/Stats/Level/Value"));
		Assert.Equal ("22", Text ("Canvas/Stats/Speed/Value"));
		Assert.Equal ("310", Text ("Canvas/Stats/Hp/Value"));
		Host.RunSeconds (0.3f);
		// With 1000 left, the BuyCar badge clears but the Upgrade badge stays.
		Assert.False (Host.Find ("Canvas/Tabs/BuyCar/RedPoint").activeSelf);
		Assert.True (Host.Find ("Canvas/Tabs/Upgrade/RedPoint").activeSelf);
	}

	[Fact]
	public void TheTopLevelEndsTheUpgradesEvenWithCoinsToSpare ()
	{
		// Level 4 is one below the top, so one paid upgrade reaches 5.
		Car ("car1").nowLevel = 4;
		Open ();
		Click ("Canvas/Tabs/Upgrade");
		Click ("Canvas/UpgardeBanner/UpgradeButton/Coin");
		Host.RunSeconds (0.4f);
		Assert.Equal (5, Car ("car1").nowLevel);
		Assert.False (Shown ("Canvas/UpgardeBanner/UpgradeButton"));
		Assert.True (Shown ("Canvas/UpgardeBanner/BuyGoods"));
		Assert.False (Host.Find ("Canvas/Tabs/Upgrade/RedPoint").activeSelf);
		// Coins are still enough for the upgrade item, so the button is hidden by level, not by
		// balance.
		Assert.True (Main.CheckEnoughtMoney (Car ("car1").upgradeItem, false));
	}
}
