// The panel views that WidgetManager pushes by WidgetName: settings, daily bonus, daily spin and
// mode select. The shop, offers and tips are in PanelsShop.cs.
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static class Panels
{
	/// <summary>
	/// A panel root named after its id, with its widget and a show/hide scale tween.
	/// </summary>
	public static T Panel<T> (WidgetName id) where T : Widget
	{
		GameObject root = new GameObject (id.ToString ());
		Views.ScaleTween (root, id.ToString ());
		T w = root.AddComponent<T> ();
		w.Id = id;
		return w;
	}

	/// <summary>
	/// A button that pops its panel when on top, pushes it otherwise (a close button).
	/// </summary>
	public static WidgetButton PanelButton (GameObject parent, string name, WidgetName id, bool isToggle = true)
	{
		GameObject go = Views.Button (parent, name, null).gameObject;
		WidgetButton b = go.AddComponent<WidgetButton> ();
		b.widgetData = new WidgetPushData (id, true, false, false, false, isToggle);
		return b;
	}

	public static GameObject Flag (GameObject parent, string name)
	{
		GameObject go = Views.Child (parent, name);
		go.SetActive (false);
		return go;
	}

	public static GDEUnLockItemData Item (string key)
	{
		GDEUnLockItemData data;
		return key.TryGetCustom (out data) ? data : null;
	}

	[ResourcesView ("SettingPanel")]
	static GameObject Setting ()
	{
		SettingPanelW w = Panel<SettingPanelW> (WidgetName.SettingPanel);
		((Widget)w).OnHide.AddPersistentListener (w.OnHide);
		return w.gameObject;
	}

	/// <summary>
	/// Seven days, each with its reward and looks; the claim button and the watch-ad button for
	/// the extra reward; the "come back tomorrow" tip.
	/// </summary>
	[ResourcesView ("DailyPanel")]
	static GameObject Daily ()
	{
		DailyPanelW w = Panel<DailyPanelW> (WidgetName.DailyPanel);
		DailyBonusControl bonus = Views.Add<DailyBonusControl> (w.gameObject, "DailyBonus");
		bonus.dayList = new System.Collections.Generic.List<OneDayItem> ();
		for (int i = 0; i < 7; i++) {
			OneDayItem day = Views.Add<OneDayItem> (bonus.gameObject, "Day" + (i + 1));
			day.coin = 500 * (i + 1);
			day.rewardText = Views.Text (day.gameObject, "Reward");
			day.hasGetFlag = Flag (day.gameObject, "HasGet");
			day.todayFlag = Flag (day.gameObject, "Today");
			day.nomalRewardFlag = Flag (day.gameObject, "NomalReward");
			day.watchAdsFlag = Flag (day.gameObject, "WatchAds");
			bonus.dayList.Add (day);
		}
		bonus.getRewardButton = Views.Button (bonus.gameObject, "GetReward", null);
		bonus.watchAdToGetMoreReward = Views.Add<RewardWatchAdButtonItem> (bonus.gameObject, "WatchAd");
		Views.ScaleTween (Views.Text (w.gameObject, "DailyTip", "Come back tomorrow").gameObject, "DailyTip");
		return w.gameObject;
	}

	/// <summary>
	/// The prize wheel: its daily free spin and the prize it shows.
	/// </summary>
	[ResourcesView ("SpinPrizeWheelPanel")]
	static GameObject Spin ()
	{
		Widget w = Panel<Widget> (WidgetName.SpinPrizeWheelPanel);
		DailyLotteryReward lottery = w.gameObject.AddComponent<DailyLotteryReward> ();
		Views.Button (w.gameObject, "Spin", lottery.OnNormalLottery);
		lottery.prizeText = Views.Text (w.gameObject, "Prize");
		return w.gameObject;
	}

	/// <summary>
	/// Mode cards left to right (normal levels chosen first), the play button that an unlocked
	/// card shows and the unlock panel that a locked one shows and fills in. The prices are the
	/// unlock records so named.
	/// </summary>
	[ResourcesView ("ModesSelectPanel")]
	static GameObject Modes ()
	{
		Widget w = Panel<Widget> (WidgetName.ModesSelectPanel);
		ModeSelect select = Views.Add<ModeSelect> (w.gameObject, "ModeSelect");
		UnlockTypePanel unlock = UnlockPanel (select.gameObject);
		ModeSelectBaseButton[] modes = {
			Mode<ModeSelect_Level> (select, "Levels", null),
			Mode<ModeSelect_Level> (select, "Hard Levels", "hardModeUnlock"),
			Mode<ModeSelect_Career> (select, "Career", "missionModeUnlock"),
			Mode<ModeSelect_FreeRide> (select, "Free Ride", "freeModeUnlock")
		};
		((ModeSelect_Level)modes [1]).isHardLevel = true;
		GameObject play = Views.Button (select.gameObject, "Play", select.OnPlayCurrentSeelctMode).gameObject;
		for (int i = 0; i < modes.Length; i++) {
			modes [i].transform.localPosition = new Vector3 (-300 + 200 * i, 0, 0);
			modes [i].unLockType = unlock;
			modes [i].lockStateItems.Add (unlock.gameObject);
			modes [i].hasUnLockStateItems.Add (play);
			select.modeList.Add (modes [i]);
		}
		select.currentModeButton = modes [0];
		return w.gameObject;
	}

	static T Mode<T> (ModeSelect select, string name, string priceKey) where T : ModeSelectBaseButton
	{
		Button button = Views.Button (select.gameObject, name, null);
		T mode = button.gameObject.AddComponent<T> ();
		button.onClick.AddPersistentListener<ModeSelectBaseButton> (select.OnModeSelect, mode);
		mode.modeName = name;
		mode.modeNameTexts.Add (Views.Text (mode.gameObject, "Name", name));
		mode.unlockStateDescribleText = Views.Text (mode.gameObject, "State");
		mode.selectFlags.Add (Flag (mode.gameObject, "Selected"));
		mode.lockStateItems.Add (Flag (mode.gameObject, "Lock"));
		mode.hasUnLockStateItems.Add (Flag (mode.gameObject, "Unlocked"));
		mode.unLockItemPrice = priceKey == null ? null : Item (priceKey);
		return mode;
	}

	/// <summary>
	/// One button a payment kind, shown as the item's unlock type allows, with its price.
	/// </summary>
	public static UnlockTypePanel UnlockPanel (GameObject parent)
	{
		UnlockTypePanel p = Views.Add<UnlockTypePanel> (parent, "UnlockType");
		p.coinUnlockRoot = Views.Button (p.gameObject, "Coin", p.UnLockByCashBuy).gameObject;
		p.coinPriceText = Views.Text (p.coinUnlockRoot, "Price");
		p.goldUnlockRoot = Views.Button (p.gameObject, "Gold", p.UnLockByGoldBuy).gameObject;
		p.goldPriceText = Views.Text (p.goldUnlockRoot, "Price");
		p.dollarUnlockRoot = Views.Button (p.gameObject, "Dollar", p.UnLockByPurchassItem).gameObject;
		p.dollarPrice = Views.Text (p.dollarUnlockRoot, "Price");
		p.watchUnlockRoot = Views.Button (p.gameObject, "WatchAd", p.UnLockByWatchAd).gameObject;
		p.giftUnlockRoot = Views.Button (p.gameObject, "Gift", p.UnLockByOnGift).gameObject;
		return p;
	}
}
