// The garage scene: the car show with its camera, police and scenery, and the canvas with the
// stat bars, the four tabs with their scrollers and unlock panels, the level and scene panel,
// the play button, top bar, coin counter and back button. No HP marker: with the cars' HP in
// hundreds, VehicleHpInfo would make one life icon a point, and Garage does without it.
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using V = Views;

public static partial class Scenes
{
	static void Garage ()
	{
		Camera cam = V.Add<Camera> (null, "Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3 (0, 2, -8);
		GameObject busSpace = V.Child (null, "BusSpace");
		GameObject police = V.Child (null, "GaragePolice");
		police.transform.position = new Vector3 (3, 0, 1);
		police.AddComponent<Animator> ();
		police.AddComponent<GaragePeopleAI> ();
		foreach (float x in new[] { -6f, 6f })
			V.Add<ItemSkin> (null, "Tree").transform.position = new Vector3 (x, 0, 6);

		GameObject canvas = new GameObject ("Canvas");
		Garage g = canvas.AddComponent<Garage> ();
		g.busSpace = busSpace.transform;
		g.ccamera = cam.transform;
		g.garagePolice = police;

		GameObject stats = V.Child (canvas, "Stats");
		g.nowLevelProperty = new[] { Bar (stats, "Level") };
		g.speedProperty = new[] { Bar (stats, "Speed") };
		g.handleProperty = new[] { Bar (stats, "Handling") };
		g.hpProperty = new[] { Bar (stats, "Hp") };

		// The tabs: their red points are the "can afford" badges.
		GameObject tabs = V.Child (canvas, "Tabs");
		g.buyCarButton = Tab (tabs, "BuyCar");
		g.paintButton = Tab (tabs, "Paint");
		g.wheelButton = Tab (tabs, "Wheel");
		g.upgredeButton = Tab (tabs, "Upgrade");
		GarageUnlockCheck check = canvas.AddComponent<GarageUnlockCheck> ();
		check.targetGarage = g;
		check.buyCarAvailable = g.buyCarButton.redPoint.gameObject;
		check.paintUnlockAvailable = g.paintButton.redPoint.gameObject;
		check.tyreUnlockAvailable = g.wheelButton.redPoint.gameObject;
		check.upgradeAvailable = g.upgredeButton.redPoint.gameObject;

		// One cell view for the three scrollers: a car, a paint or a wheel.
		CarItemsView cell = V.Add<CarItemsView> (canvas, "CellView");
		cell.icon = V.Add<Image> (cell.gameObject, "Icon");
		cell.nameText = V.Text (cell.gameObject, "Name");
		cell.lockFlag = V.Child (cell.gameObject, "Lock");
		cell.choosedFlag = V.Child (cell.gameObject, "Choosed");
		cell.newFlag = V.Child (cell.gameObject, "New");
		V.ScaleTween (cell.newFlag, "NewCarFlag");
		cell.gameObject.AddComponent<Button> ().onClick.AddPersistentListener (cell.OnClick);
		cell.gameObject.SetActive (false);

		GameObject cars = Banner (canvas, "BuyCarBanner");
		g.buyCarScroller = Scroller (cars, "Cars");
		g.CarControl = g.buyCarScroller.gameObject.AddComponent<BuyCarControl> ();
		g.CarControl.scroller = g.buyCarScroller;
		g.CarControl.cellViewPrefab = cell;
		g.carUnlockTypePanel = Unlock (cars, "CarLock");
		V.ScaleTween (g.carUnlockTypePanel.gameObject, "CarLock");

		GameObject paints = Banner (canvas, "PaintBanner");
		g.paintScroller = Scroller (paints, "Paints");
		g.paintItemControl = Items<PaintItemControl> (g.paintScroller, cell, Unlock (paints, "Unlock"));
		GameObject wheels = Banner (canvas, "WheelBanner");
		g.wheelScroller = Scroller (wheels, "Wheels");
		g.wheelControl = Items<WheelItemControl> (g.wheelScroller, cell, Unlock (wheels, "Unlock"));

		GameObject upgrade = Banner (canvas, "UpgardeBanner");
		g.carUpgradeTypePanel = Unlock (upgrade, "UpgradeButton");
		V.ScaleTween (g.carUpgradeTypePanel.gameObject, "UpgradeButton");
		V.ScaleTween (V.Child (upgrade, "BuyGoods"), "BuyGoods");

		// The dialog that offers an item for coins or an ad.
		Image ad = V.Add<Image> (canvas, "WatchAdToUnlockItem");
		WatchAdToUnlockItem adItem = ad.gameObject.AddComponent<WatchAdToUnlockItem> ();
		V.ScaleTween (ad.gameObject, "WatchAdToUnlockItem");
		ad.transform.localScale = Vector3.zero;
		adItem.info = V.Text (ad.gameObject, "Info");
		adItem.itembuyText = V.Text (V.Button (ad.gameObject, "Buy", adItem.OnBuy).gameObject, "Price");
		adItem.buttonimage = V.Button (ad.gameObject, "WatchAd", adItem.OnWatchAd).gameObject.AddComponent<Image> ();
		V.Button (ad.gameObject, "Close", adItem.Close);

		LevelPanel (canvas);
		V.Button (canvas, "Play", g.Play);

		MoneyCounter (TopBar (canvas));
		MoneyCounter (canvas, true);
		BackButton (canvas, "Cover");
	}

	/// <summary>
	/// The level and scene panel that the level modes show (its LevelSelect builds the list of the
	/// chosen mode as it opens): the normal and hard level pages with their page turners, dots and
	/// stars, and the day or night switch. A level icon lights its stars, marks the current level
	/// and, while locked, shows its price on the unlock area that buys it.
	/// </summary>
	static void LevelPanel (GameObject canvas)
	{
		GameObject go = V.Child (canvas, "LevelAndScenePanel");
		LevelAndScenePanelControl panel = go.AddComponent<LevelAndScenePanelControl> ();
		panel.uitween = new milaTor.Widget.UITween[] { V.ScaleTween (go, "LevelAndScenePanel") };
		go.transform.localScale = Vector3.zero;
		LevelSelect s = go.AddComponent<LevelSelect> ();

		LevelIcon icon = V.Add<Image> (go, "LevelIcon").gameObject.AddComponent<LevelIcon> ();
		icon.gameObject.AddComponent<Button> ().onClick.AddPersistentListener (icon.OnClick);
		icon.levelText = V.Text (icon.gameObject, "Level");
		icon.lockimage = V.Child (icon.gameObject, "Lock");
		icon.currentBg = Resources.Load<Sprite> ("Icon/CurrentLevel");
		icon.lightStarSprite = Resources.Load<Sprite> ("Icon/StarLight");
		icon.darkStarSprite = Resources.Load<Sprite> ("Icon/StarDark");
		Button unlock = V.Button (icon.gameObject, "Unlock", null);
		LevelBuyButton buy = unlock.gameObject.AddComponent<LevelBuyButton> ();
		buy.icon = icon;
		unlock.onClick.AddPersistentListener (buy.OnClick);
		icon.unlockPanelRoot = unlock.gameObject;
		icon.unlockPriceText = V.Text (icon.unlockPanelRoot, "Price");
		icon.stars = new Image[3];
		for (int i = 0; i < icon.stars.Length; i++)
			icon.stars [i] = V.Add<Image> (icon.gameObject, "Star" + i);
		icon.gameObject.SetActive (false);

		s.maker = Pages (go, "Levels", icon, out s.sceneSelect);
		s.hardModeMaker = Pages (go, "HardLevels", icon, out s.sceneSelecterhard);
		s.pageSelect = PageTurner (go, "Pager");
		s.hardModePageSelectet = s.sceneSelecterhard.pageSelect = PageTurner (go, "HardPager");
		s.levelStarsInfo = V.Text (go, "Stars");
		s.hardLevelStarsInfoRoot = V.Child (go, "HardStars");
		s.hardLevelStarsInfo = V.Text (s.hardLevelStarsInfoRoot, "Text");

		Button day = V.Button (go, "DayNight", null);
		day.onClick.AddPersistentListener (day.gameObject.AddComponent<DayAndNightSelect> ().ToggleDayAndNight);
		V.ScaleTween (V.Child (day.gameObject, "Day"), "DayTime");
	}

	static LevelListMaker Pages (GameObject parent, string name, LevelIcon icon, out SceneSelect slide)
	{
		LevelListMaker maker = V.Child (parent, name).AddComponent<LevelListMaker> ();
		maker.iconPrefab = icon.gameObject;
		slide = maker.gameObject.AddComponent<SceneSelect> ();
		slide.content = maker.transform;
		return maker;
	}

	/// <summary>
	/// A page turner with its dots, off until LevelSelect shows it with its page count set.
	/// </summary>
	static SelectType1 PageTurner (GameObject parent, string name)
	{
		SelectType1 pager = V.Child (parent, name).AddComponent<SelectType1> ();
		V.Button (pager.gameObject, "Next", pager.NextPage);
		V.Button (pager.gameObject, "Last", pager.LastPage);
		V.Child (pager.gameObject, "Points").AddComponent<PagePoint1> ().selector = pager;
		pager.gameObject.SetActive (false);
		return pager;
	}

	static GameObject Banner (GameObject canvas, string tweenName)
	{
		GameObject go = V.Child (canvas, tweenName);
		V.ScaleTween (go, tweenName);
		return go;
	}

	static ThreeStateButton Tab (GameObject parent, string name)
	{
		GameObject go = V.Button (parent, name, null).gameObject;
		V.Add<Image> (go, "RedPoint");
		V.Child (go, "SelectedImage");
		return go.AddComponent<ThreeStateButton> ();
	}

	static PropertyDisplayer Bar (GameObject parent, string name)
	{
		PropertyDisplayer bar = V.Add<PropertyDisplayer> (parent, name);
		bar.currentBar = V.Add<Image> (bar.gameObject, "Current");
		bar.maxLevelBar = V.Add<Image> (bar.gameObject, "MaxLevel");
		bar.valueText = V.Text (bar.gameObject, "Value");
		return bar;
	}

	/// <summary>
	/// A looping scroller, so the cells around the centred one are always there.
	/// </summary>
	static EnhancedScroller Scroller (GameObject parent, string name)
	{
		EnhancedScroller s = V.Add<EnhancedScroller> (parent, name);
		s.Loop = true;
		return s;
	}

	static T Items<T> (EnhancedScroller scroller, CarItemsView cell, UnlockTypePanel unlock) where T : PaintItemControl
	{
		T items = scroller.gameObject.AddComponent<T> ();
		items.scroller = scroller;
		items.cellViewPrefab = cell;
		items.unlockPanel = unlock;
		return items;
	}

	static UnlockTypePanel Unlock (GameObject parent, string name)
	{
		UnlockTypePanel p = Panels.UnlockPanel (parent);
		p.name = name;
		return p;
	}
}
