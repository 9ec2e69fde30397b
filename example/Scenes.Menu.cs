// The menu scenes: Loading, Cover, Shop, SceneSelect, and the pieces the menu scenes share
// (top bar, money counter, back button).
using UnityEngine;
using UnityEngine.UI;
using UITween_OldVersion;
using V = Views;

public static partial class Scenes
{
	#region Shared pieces

	/// <summary>
	/// The top bar: its dialog buttons (each with its red point and chosen and unchosen images),
	/// the settings icon that turns with the tween "SettingButton", and the cash button (the
	/// "CoinAdder" that the shop hides while it is open).
	/// </summary>
	internal static GameObject TopBar (GameObject canvas)
	{
		GameObject bar = V.Child (canvas, "TopBar");
		ThreeStateButton[] b = new ThreeStateButton[5];
		string[] names = { "Daily", "DailySpin", "Outlets", "FirstPurchase", "Setting" };
		for (int i = 0; i < names.Length; i++) {
			GameObject go = V.Button (bar, names [i], null).gameObject;
			V.Add<Image> (go, "RedPoint");
			V.Child (go, "SelectedImage");
			GameObject off = V.Child (go, "UnselectedImage");
			b [i] = go.AddComponent<ThreeStateButton> ();
			b [i].unSelectObj = off;
		}
		milaTor.Widget.UITween turn = V.Child (b [4].gameObject, "Icon").AddComponent<milaTor.Widget.UITween> ();
		turn.tweenName = "SettingButton";
		turn.tweenType = UITween.UITweenType.uiRotate;
		turn.showTargetAngle = new Vector3 (0, 0, -180);
		turn.showTime = turn.hideTime = 0.3f;
		TopBarW w = bar.AddComponent<TopBarW> ();
		w.dailyButton = b [0];
		w.dailySpinButton = b [1];
		w.outletsButton = b [2];
		w.firstPuechaseButton = b [3];
		w.settingButton = b [4];
		w.cashButton = V.Button (bar, "Cash", null);
		V.ScaleTween (w.cashButton.gameObject, "CoinAdder");
		return bar;
	}

	/// <summary>
	/// The coin (or gold) counter, which counts to the balance when it changes.
	/// </summary>
	internal static GameObject MoneyCounter (GameObject parent, bool gold = false)
	{
		Text text = V.Text (parent, gold ? "Gold" : "Money", "0");
		moneyShow show = text.gameObject.AddComponent<moneyShow> ();
		show.text = text;
		show._moneyType = gold ? moneyShow.moneyType.Gold : moneyShow.moneyType.money;
		return text.gameObject;
	}

	/// <summary>
	/// The back button: closes what is open, else goes to backSceneName; with none it shows only
	/// while something is open.
	/// </summary>
	internal static GameObject BackButton (GameObject canvas, string backSceneName)
	{
		GameObject go = V.Button (canvas, "Back", null).gameObject;
		MainBackButton back = go.AddComponent<MainBackButton> ();
		back.backSceneName = backSceneName;
		back.checkifNeedItem = true;
		return go;
	}

	#endregion

	/// <summary>
	/// A scale tween on a new object, hidden (at no size) until shown.
	/// </summary>
	static GameObject Hidden (GameObject parent, string name, string tweenName)
	{
		GameObject go = V.Child (parent, name);
		V.ScaleTween (go, tweenName);
		go.transform.localScale = Vector3.zero;
		return go;
	}

	/// <summary>
	/// The loading screen: its Loading and the car that LoadingAnimate hands it.
	/// </summary>
	static void Loading ()
	{
		GameObject canvas = new GameObject ("Canvas");
		LoadingAnimate anim = canvas.AddComponent<LoadingAnimate> ();
		anim.loading = canvas.AddComponent<Loading> ();
		anim.car = V.Add<Image> (canvas, "Car").rectTransform;
	}

	/// <summary>
	/// The title screen, the first scene: it makes the singletons that live across scenes. The title
	/// ("Cover") opens the mode panel, where a tab chooses the mode and its play or unlock part
	/// shows (free ride's with the stars earned towards it); the top bar, coin counter, back
	/// button, help, the special offers, the social buttons and the hidden unlock-all cheat sit
	/// beside.
	/// </summary>
	static void Cover ()
	{
		Main.Sington ();
		ModeInfo.GetSington ();
		GameObject canvas = new GameObject ("Canvas");
		canvas.AddComponent<SetScreen> ();
		canvas.AddComponent<BGMStayCtrl> ();
		canvas.AddComponent<UnlockAll> ();
		Cover cover = canvas.AddComponent<Cover> ();

		GameObject title = V.Child (canvas, "Cover");
		V.ScaleTween (title, "Cover");
		V.Button (title, "Start", null).onClick.AddPersistentListener<bool> (cover.ToggleShowpanel, true);
		GameObject help = V.Child (canvas, "Help");
		V.Button (title, "HelpButton", null).onClick.AddPersistentListener<bool> (help.SetActive, true);

		GameObject panel = Hidden (canvas, "ModelPanel", "ModelPanel");
		V.Button (panel, "Close", null).onClick.AddPersistentListener<bool> (cover.ToggleShowpanel, false);
		V.Button (panel, "MissionTab", cover.MissionSelected);
		V.Button (panel, "FreeRunTab", cover.FreeRunSelected);
		V.Button (panel, "CareerTab", cover.CareerSelected);
		cover.missionButton = V.Child (panel, "Mission");
		cover.freeRunButton = V.Child (panel, "FreeRun");
		cover.careerButton = V.Child (panel, "Career");
		cover.describleText = V.Text (panel, "Describe");
		V.Button (Hidden (panel, "ShowPlayButton", "ShowPlayButton"), "Play", cover.PlayButtonClicked);
		GameObject free = Hidden (panel, "FreeMode", "FreeMode");
		V.Button (free, "Buy", cover.OnRealMoneyBuy);
		free.AddComponent<StarsShow> ().showStars = V.Text (free, "Stars");
		Hidden (panel, "MissionMode", "MissionMode");

		MoneyCounter (TopBar (canvas));
		BackButton (canvas, "");

		V.ScaleTween (help, "Help");
		HelpCtrl helpCtrl = help.AddComponent<HelpCtrl> ();
		V.Button (help, "Back", helpCtrl.OnBack);
		V.Button (help, "Next", helpCtrl.OnNext);
		help.SetActive (false);

		SpecialOffers (canvas);
		Toggle social = V.Add<Toggle> (canvas, "Social");
		social.onValueChanged.AddPersistentListener (social.gameObject.AddComponent<openOrclose> ().Click);
		Hidden (canvas, "SocialButtons", "SocialButton");
	}

	/// <summary>
	/// The special offers: the badge with the day's countdown shows the offers (each billed through
	/// the SDK for its coins) under the "SpecialPanel" tween that a purchase hides.
	/// </summary>
	static void SpecialOffers (GameObject canvas)
	{
		SpecialOffserScroll offers = V.Add<SpecialOffserScroll> (canvas, "SpecialOffers");
		Button badge = V.Button (offers.gameObject, "Timer", offers.showSpecialOfferItems);
		offers.timerRoot = badge.gameObject;
		offers.timerText = V.Text (offers.timerRoot, "Time");
		offers.itemsRoot = V.Child (offers.gameObject, "Items");
		badge.onClick.AddPersistentListener (V.ScaleTween (offers.itemsRoot, "SpecialPanel").Show);
		for (int i = 1; i <= 8; i++) {
			GameDataEditor.GDEUnLockItemData item = Panels.Item ("specialOfferUnlockItem" + i);
			Button buy = V.Button (offers.itemsRoot, item.Key, null);
			SpecialOfferButton offer = buy.gameObject.AddComponent<SpecialOfferButton> ();
			buy.onClick.AddPersistentListener (offer.ClickBuy);
			offer.key = item.purchaseId;
			offer.AddCoin = item.coin;
		}
	}

	/// <summary>
	/// The shop: the coin counter (its add button off here), the cash packs billed through the
	/// SDK, and back to the garage.
	/// </summary>
	static void Shop ()
	{
		GameObject canvas = new GameObject ("Canvas");
		GameObject bg = V.Add<Image> (canvas, "Coins").gameObject;
		Coins coins = bg.AddComponent<Coins> ();
		coins.bg = bg.GetComponent<Image> ();
		coins.text = V.Text (bg, "Text");
		coins.addButton = V.Button (bg, "Add", coins.OnShop);
		coins.addButtonImage = coins.addButton.gameObject.AddComponent<Image> ();
		coins.normalSprite = Resources.Load<Sprite> ("Icon/Coins");
		coins.disableAddButtonSprite = Resources.Load<Sprite> ("Icon/CoinsNoAdd");
		for (int i = 1; i <= 5; i++)
			PanelsShop.CashButton (V.Button (canvas, "CashPack" + i, null).gameObject, Panels.Item ("cashPackUnlock" + i), true);
		BackButton (canvas, "Garage");
	}

	/// <summary>
	/// Where help's Next leads: the level select itself is in the garage, so here only the way
	/// back.
	/// </summary>
	static void SceneSelect ()
	{
		BackButton (new GameObject ("Canvas"), "Cover");
	}
}
