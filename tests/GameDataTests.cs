// Game data and saved progress: the data loads, a changed field is saved and comes back after a
// restart, a reset field returns to its default.
using GameDataEditor;
using UnityEngine;
using Xunit;

public class GameDataTests : GameTest
{
	/// <summary>
	/// The game restarts: every object goes, the data is read afresh; PlayerPrefs stay.
	/// </summary>
	static void Restart ()
	{
		Object.DestroyImmediate (Main.Sington ().gameObject);
		GDEDataManager.Init ("gde_data", false);
		Host.LoadScene ("Cover");
	}

	[Fact]
	public void TheDataLoadsAndAChangedFieldComesBackAfterARestart ()
	{
		Host.LoadScene ("Cover");
		GDEUserDataData user = Main.Sington ().GetUserData ();
		Assert.Equal (2000, user.money);
		Assert.Equal ("car1", user.nowcar);
		GDECarData car;
		Assert.True (user.nowcar.TryGetCustom (out car));
		Assert.True (car.isunlock);
		Assert.Equal (5, car.paint_list.Count);
		Assert.Equal ("carPaintUnlock", car.paint_list [1].unLockItem.Key);
		Assert.True (Main.Sington ().GetNowLevelData (1).isunlock);
		Assert.False (Main.Sington ().GetNowLevelData (2).isunlock);
		Assert.Equal (52, GDEDataExtensions.GetKeysList<GDELevelDataData> ().Count);

		user.money = 1234;
		Main.Sington ().GetNowLevelData (2).isunlock = true;
		Main.Sington ().GetNowLevelData (1).nowStars = 3;
		Restart ();
		Assert.Equal (3, ModeInfo.GetSington ().NowStarNumber ());
		Assert.Equal (1234, Main.Sington ().GetUserData ().money);
		Assert.True (Main.Sington ().GetNowLevelData (2).isunlock);
		Assert.False (Main.Sington ().GetNowLevelData (3).isunlock);
	}

	[Fact]
	public void AResetFieldReturnsToItsDefault ()
	{
		Host.LoadScene ("Cover");
		GDEUserDataData user = Main.Sington ().GetUserData ();
		user.money = 5;
		user.Reset_money ();
		Assert.Equal (2000, user.money);
		Restart ();
		Assert.Equal (2000, Main.Sington ().GetUserData ().money);

		GDEItemData paint = new GDEItemData ("car1_Paint1");
		((System.Collections.Generic.Dictionary<string, object>)GDEDataManager.DataDictionary ["car1_Paint1"]).Remove ("unLockItem");
		paint.ResetAll ();
		Assert.Null (paint.unLockItem);
	}
}
