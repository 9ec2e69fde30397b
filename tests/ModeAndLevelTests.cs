// Modes and levels: Cover's modes, free ride's unlock, the level select, day or night and the
// skip-level button, then the rules they rest on: the stars threshold, hard levels opened by
// stars, the level record by mode.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test here drives scenes through Host and reads state from the Main and ModeInfo singletons;
/// the stars, coin and level numbers asserted below are the values these tests start from.
/// </summary>
public class ModeAndLevelTests : GameTest
{
	const string Panel = "Canvas/LevelAndScenePanel/";

	/// <summary>
	/// Steps the host once after loading, before any test looks an object up in the new scene.
	/// </summary>
	static void Load (string scene)
	{
		Host.LoadScene (scene);
		Host.Step ();
	}

	/// <summary>
	/// Cover with its mode panel opened by Start.
	/// </summary>
	static void Modes ()
	{
		Load ("Cover");
		Click ("Canvas/Cover/Start");
	}

	static string Describe { get { return Host.Find ("Canvas/ModelPanel/Describe").GetComponent<Text> ().text; } }

	static LevelIcon Icon (string path) { return Host.Find (Panel + path).GetComponent<LevelIcon> (); }

	/// <summary>
	/// The garage (its daily panel already seen today), then a level mode played from its mode panel.
	/// </summary>
	static void Levels (string mode)
	{
		// Today's day of year goes into the saved key before the garage loads, so the daily panel
		// is not opened in front of the Play button.
		PlayerPrefs.SetInt ("IsFirstEnter_TodayData", DateTime.Now.DayOfYear);
		Load ("Garage");
		Click ("Canvas/Play");
		Click ("ModesSelectPanel/ModeSelect/" + mode);
		Click ("ModesSelectPanel/ModeSelect/Play");
		// The half second lets the level panel open before the caller clicks its icons.
		Host.RunSeconds (0.5f);
	}

	/// <summary>
	/// A level that the player fails: its fail panel's skip button.
	/// </summary>
	static Transform Fail ()
	{
		Load ("ingameDay");
		// OpenFail is called on the scene's CarParkUICtrl directly, so the fail panel appears
		// without a level having to be played and lost.
		Host.Find ("Canvas").GetComponent<CarParkUICtrl> ().OpenFail ();
		Host.Step ();
		return Host.Find ("Canvas/Fail/SkipLevel").transform;
	}

	/// <summary>
	/// Earns count stars on the normal levels, three a level.
	/// </summary>
	static void Stars (int count)
	{
		// Fills levels from 1 up, three stars each, and the last level takes what is left. For
		// example, Stars (35) gives levels 1 to 11 three stars each (33) and level 12 two stars;
		// Stars (36) gives all 12 levels three.
		for (int i = 1; count > 0; i++, count -= 3)
			Main.Sington ().GetNowLevelData (i).nowStars = Mathf.Min (3, count);
	}

	[Fact]
	public void TheFirstPlayStartsLevelOneAndLockedModesDoNotOpen ()
	{
		Modes ();
		Click ("Canvas/ModelPanel/CareerTab");
		// Career is the first tab played, and the test expects it to load ingameDay at mode level
		// 1.
		Click ("Canvas/ModelPanel/ShowPlayButton/Play");
		Host.RunSeconds (1.1f);
		Assert.Equal ("ingameDay", Application.loadedLevelName);
		Assert.Equal (1, Main.Sington ().nowModeLevel);

		Modes ();
		Click ("Canvas/ModelPanel/MissionTab");
		Assert.Equal ("Unlock Career Mode Now?", Describe);
		Host.RunSeconds (0.4f);
		// Host.Click returns false here: with career locked, the Play button under the mission tab
		// cannot be clicked.
		Assert.False (Host.Click (Host.Find ("Canvas/ModelPanel/ShowPlayButton/Play")));
		// Free ride is unlocked by setting the flag directly; its buy and star paths have their
		// own tests below.
		ModeInfo.GetSington ().UnlockFreeMode = true;
		Click ("Canvas/ModelPanel/FreeRunTab");
		Click ("Canvas/ModelPanel/ShowPlayButton/Play");
		Host.RunSeconds (1.1f);
		Assert.Equal ("Garage", Application.loadedLevelName);
		Assert.True (ModeInfo.GetSington ().IsInFreeMode);
		Assert.False (ModeInfo.GetSington ().IsInMissionMode);
		Click ("Canvas/Play");
		Click ("ModesSelectPanel/ModeSelect/Career");
		// Back in the garage, career is still locked, so its Play button stays hidden and
		// UnlockType shows in its place.
		Assert.False (Host.Find ("ModesSelectPanel/ModeSelect/Play").activeSelf);
		Assert.True (Host.Find ("ModesSelectPanel/ModeSelect/UnlockType").activeSelf);
	}

	[Fact]
	public void FreeRideIsBoughtOnlyByAPaidBillAndThePanelShowsIt ()
	{
		Modes ();
		Click ("Canvas/ModelPanel/FreeRunTab");
		Assert.Equal ("Unlock Free Ride Mode Now?", Describe);
		// The star count reads as earned over needed; with no stars earned, it shows 0 of the 36
		// the threshold asks for.
		Assert.Equal ("0/36", Host.Find ("Canvas/ModelPanel/FreeMode/Stars").GetComponent<Text> ().text);
		// The first Buy goes through unpaid and must leave the mode locked.
		Click ("Canvas/ModelPanel/FreeMode/Buy");
		Assert.False (ModeInfo.GetSington ().UnlockFreeMode);
		ZallalinSDK.TestPaid = true;
		// TestPaid is reset in finally so that a failing click leaves the paid flag off for the
		// other tests.
		try {
			Click ("Canvas/ModelPanel/FreeMode/Buy");
		} finally {
			ZallalinSDK.TestPaid = false;
		}
		Host.RunSeconds (0.4f);
		Assert.True (ModeInfo.GetSington ().UnlockFreeMode);
		Assert.Equal ("Free Ride Mode Unlocked", Describe);
		Assert.Equal (Vector3.one, Host.Find ("Canvas/ModelPanel/ShowPlayButton").transform.localScale);
	}

	[Fact]
	public void FreeRideOpensOnceTheEarnedStarsReachTheThreshold ()
	{
		// Stars (35) is one star short of the 36 that the panel shows as needed, so free ride
		// stays locked.
		Stars (35);
		Assert.False (ModeInfo.GetSington ().UnlockFreeMode);
		Stars (36);
		Modes ();
		Click ("Canvas/ModelPanel/FreeRunTab");
		Assert.Equal ("Free Ride Mode Unlocked", Describe);
	}

	[Fact]
	public void TheLevelSelectShowsPagesAndStarsAndStartsAnUnlockedLevel ()
	{
		// Two stars go to level 1 only, so its first two star images take the lit sprite and its
		// third stays dark.
		Stars (2);
		Levels ("Levels");
		LevelIcon first = Icon ("Levels/Level1");
		Assert.Same (first.lightStarSprite, first.stars [1].sprite);
		Assert.Same (first.darkStarSprite, first.stars [2].sprite);
		Assert.Same (first.currentBg, first.GetComponent<Image> ().sprite);
		Assert.Equal ("2", Host.Find (Panel + "Stars").GetComponent<Text> ().text);
		PagePoint1 dots = Host.Find (Panel + "Pager/Points").GetComponent<PagePoint1> ();
		Assert.Equal (4, dots.transform.childCount);
		// Creat is called again after the scene built the dots, and the count must stay at 4, so
		// the points are not added twice.
		dots.Creat ();
		Host.Step ();
		Assert.Equal (4, dots.points.Count);
		Click (Panel + "Pager/Next");
		Host.RunSeconds (0.4f);
		// One Next click moves the level grid a page, 1000 units to the left.
		Assert.Equal (-1000f, Host.Find (Panel + "Levels").transform.localPosition.x, 1);

		Click (Panel + "Levels/Level2");
		Host.RunSeconds (1.1f);
		// Level 2 is still locked, so clicking it must leave the garage loaded.
		Assert.Equal ("Garage", Application.loadedLevelName);
		Click (Panel + "Levels/Level1");
		Host.RunSeconds (1.1f);
		Assert.Equal ("ingameDay", Application.loadedLevelName);
		Assert.Equal (1, Main.Sington ().GetUserData ().nowlevel);
	}

	[Fact]
	public void ALockedLevelIsBoughtWithCoinsAndTooFewSaysSo ()
	{
		Levels ("Levels");
		// The balance is set one coin short of the unlock price: after one more coin, the unlock
		// brings money to exactly 0, so the price is 200.
		Main.Sington ().GetUserData ().money = 199;
		Click (Panel + "Levels/Level2/Unlock");
		Assert.Equal ("Not enough coins!?", Host.Find ("InfoWindows/Message").GetComponent<Text> ().text);
		Assert.True (Icon ("Levels/Level2").islock);
		Click ("InfoWindows/OK");
		Main.EarnMoney (1, false, false);
		Click (Panel + "Levels/Level2/Unlock");
		Assert.Equal (0, Main.Sington ().GetUserData ().money);
		Assert.False (Host.Find (Panel + "Levels/Level2/Lock").activeSelf);
		Assert.True (Main.Sington ().GetNowLevelData (2).isunlock);
	}

	[Fact]
	public void HardLevelsOpenByStarsAndStartInTheirOwnRecords ()
	{
		GameDataEditor.GDEUserDataData user = Main.Sington ().GetUserData ();
		user.hardModeUnlock = user.inHardMode = true;
		user.nowlevel = 3;
		// With nowlevel at 3 and two stars on level 1, the test expects hard level 2 to be open
		// and hard level 3 to be locked.
		Stars (2);
		Levels ("Hard Levels");
		Assert.False (Host.Find (Panel + "Levels").activeSelf);
		Assert.Equal (2, Host.Find (Panel + "HardPager/Points").transform.childCount);
		Assert.False (Icon ("HardLevels/Level2").islock);
		Assert.True (Icon ("HardLevels/Level3").islock);
		LevelIcon first = Icon ("HardLevels/Level1");
		Assert.Same (first.currentBg, first.GetComponent<Image> ().sprite);
		Click (Panel + "HardLevels/Level3/Unlock");
		// Clicking hard level 3's Unlock must not charge anything, so money stays at the 2000 the
		// tests start with.
		Assert.Equal (2000, user.money);

		Click (Panel + "HardLevels/Level2");
		Assert.Equal (2, user.nowHardModeLevel);
		// Starting a hard level sets only nowHardModeLevel; the normal record stays at 3.
		Assert.Equal (3, user.nowlevel);
		Assert.Equal ("Hardlevel2", Main.Sington ().GetNowLevelData (user.nowHardModeLevel).Key);
	}

	[Fact]
	public void DayOrNightIsKeptAndTheSkipButtonShowsOnlyWhereItMay ()
	{
		Levels ("Levels");
		Click (Panel + "DayNight");
		Host.RunSeconds (0.4f);
		// The choice is saved in user data, and after the level select is reloaded, the day icon
		// is still scaled to zero.
		Assert.False (Main.Sington ().GetUserData ().isDayTime);
		Levels ("Levels");
		Assert.Equal (Vector3.zero, Host.Find (Panel + "DayNight/Day").transform.localScale);

		Transform skip = Fail ();
		Assert.Equal (Vector3.one, skip.localScale);
		Click ("Canvas/Fail/SkipLevel");
		// With no ad ready, skipping only shows the no-video message.
		Assert.StartsWith ("No video", Host.Find ("InfoWindows/Message").GetComponent<Text> ().text);
		// In mission mode the skip button is hidden; it is checked after one host step.
		ModeInfo.GetSington ().IsInMissionMode = true;
		Host.Step ();
		Assert.Equal (Vector3.zero, skip.localScale);
		ModeInfo.GetSington ().IsInMissionMode = false;
		// TestAdReady is reset in finally, as TestPaid is above, so a failed click cannot leave
		// ads ready for later tests.
		ZallalinSDK.TestAdReady = true;
		try {
			Click ("Canvas/Fail/SkipLevel");
		} finally {
			ZallalinSDK.TestAdReady = false;
		}
		Host.RunSeconds (1.1f);
		Assert.Equal ("ingameDay", Application.loadedLevelName);
		// A watched ad skips from level 1 to level 2 and unlocks it.
		Assert.Equal (2, Main.Sington ().nowModeLevel);
		Assert.True (Main.Sington ().GetNowLevelData (2).isunlock);
		// At mode level 40 the test expects the skip button to be hidden.
		Main.Sington ().nowModeLevel = 40;
		Assert.Equal (Vector3.zero, Fail ().localScale);
	}
}
