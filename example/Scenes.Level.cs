// The level scene "ingameDay": the level's rule, the road builder with its tiles and thief road,
// the final park point, the mission chain, the player's car with its lights and cockpit, the chase
// and minimap cameras, the guidance arrow, and the HUD with its panels, dashboard and pedals.
// What a level holds (time, thieves, their speed, the car's stats) comes from the level's and the
// car's records, read by CarParkGameRule; the scene holds the course and its parts.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using V = Views;

public static partial class Scenes
{
	static void IngameDay ()
	{
		// First, so that it has read the level when the road builder's Awake hands it the thieves.
		CarParkGameRule rule = V.Add<CarParkGameRule> (null, "GameRule");
		rule.userCar = PlayerCar ();
		RoadMap (rule);

		MissionHandle missions = V.Add<MissionHandle> (null, "Missions");
		missions.loadPath = "MissionNode/";
		missions.nodesSave = new List<MissionNodeData> {
			new MissionNodeData { name = "CatchThieves", scale = Vector3.one },
			new MissionNodeData { name = "ParkCar", position = new Vector3 (260, 0, 390), scale = Vector3.one }
		};

		Camera cam = V.Add<Camera> (null, "Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3 (0, 3, -8);
		rule.followCamera = cam.gameObject.AddComponent<FollowCamera> ();
		FollowTarget map = V.Add<Camera> (null, "MiniMapCamera").gameObject.AddComponent<FollowTarget> ();
		map.transform.eulerAngles = new Vector3 (90, 0, 0);
		map.target = rule.userCar.transform;
		map.offset = new Vector3 (0, 60, 0);
		MissionArrow arrow = V.Add<MissionArrow> (null, "MissionArrow");
		arrow.target = rule.userCar.transform;
		V.Child (arrow.gameObject, "Arrow");

		LevelHud (rule, cam);
		LevelGoals (rule);
		LevelWorld (rule);
	}

	/// <summary>
	/// The road builder with the course its CreatMap saved (tile names, places, angles, which bus
	/// stops stay), built when it wakes, and the thief road it lays out; beside it the final park
	/// point, where a mission's thief is delivered.
	/// </summary>
	static void RoadMap (CarParkGameRule rule)
	{
		GameObject go = new GameObject ("RoadMap");
		RoadMapLoader loader = go.AddComponent<RoadMapLoader> ();
		loader.maps = new[] { Resources.Load<GameObject> ("RoadMap/Straight"), Resources.Load<GameObject> ("RoadMap/Turn") };
		loader.startMap = Resources.Load<GameObject> ("RoadMap/Start");
		loader.endMap = Resources.Load<GameObject> ("RoadMap/End");
		RoadMapCreator creator = go.AddComponent<RoadMapCreator> ();
		creator.mapLoader = loader;
		creator.ThiefRoad = Resources.Load<GameObject> ("ThiefRoad");
		// Up the Z axis from the start at the origin, right at the corner, then along X to the end.
		creator.mapsPosition = new List<Vector3> ();
		creator.mapsAnlge = new List<Vector3> ();
		int[,] cells = { { 0, 1 }, { 0, 2 }, { 0, 3 }, { 1, 3 } };
		for (int i = 0; i < 4; i++) {
			creator.mapsName.Add (i == 2 ? "Turn" : "Straight");
			creator.mapsPosition.Add (new Vector3 (cells [i, 0] * 130, 0, cells [i, 1] * 130));
			creator.mapsAnlge.Add (new Vector3 (0, i == 3 ? 90 : 0, 0));
			creator.stopsActive.Add (i == 0);
		}
		creator.endMapPosition = new Vector3 (260, 0, 390);
		creator.endMapAngle = new Vector3 (0, 270, 0);
		// CreatMap's tile quotas, as the saved course spent them.
		creator.easyCount = 3;
		creator.mediumCount = 1;
		rule.roadMapCreator = creator;
		rule.Mission_ParkPoints.Add (LevelViews.ParkArea (go, "ParkPoint", creator.endMapPosition).transform);
	}

	/// <summary>
	/// The player's car at the start: the RCC controller on a body with its collider and the
	/// "ParkCube" park areas look for; PartyBus paints it and sets its stats from the chosen car's
	/// record; the siren lights, headlights, brake lights, horn, the turn signal's ticking, the body
	/// and the cockpit the first-person view shows, and the point the HP marker follows.
	/// </summary>
	static RCCCarControllerV2 PlayerCar ()
	{
		GameObject go = new GameObject ("PlayerCar");
		go.tag = "Player";
		go.AddComponent<Rigidbody> ();
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = new Vector3 (2, 1.5f, 4.5f);
		box.center = new Vector3 (0, 0.8f, 0);
		BoxCollider cube = V.Add<BoxCollider> (go, "ParkCube");
		cube.size = new Vector3 (1.8f, 1, 4);
		cube.center = new Vector3 (0, 0.8f, 0);
		// What the world knows the car by: its layer (traffic brakes for it, doors open for it), the
		// body "carBody" that doors check, and its main trigger, whose entering wakes an animal zone
		// and whose leaving removes traffic it ran into.
		go.layer = LayerMask.NameToLayer ("Car");
		BoxCollider body = V.Add<BoxCollider> (go, "carBody");
		body.size = box.size;
		body.center = box.center;
		BoxCollider main = V.Add<BoxCollider> (go, "CarMainTrigger");
		main.isTrigger = true;
		main.size = new Vector3 (3, 2, 6);
		RCCCarControllerV2 car = go.AddComponent<RCCCarControllerV2> ();
		PartyBus bus = go.AddComponent<PartyBus> ();
		bus.body = new Material { name = "Body" };
		bus.wheel = new Material { name = "Wheel" };
		foreach (string side in new[] { "Left", "Right" }) {
			bus.lightEffect.Add (V.Child (go, "Siren" + side));
			BackLight back = V.Add<SpriteRenderer> (go, "BackLight" + side).gameObject.AddComponent<BackLight> ();
			back.isRight = side == "Right";
			back.darkAlpha = 0.2f;
		}
		V.Add<Light> (go, "LowBeam");
		V.Add<Light> (go, "HighBeam");
		V.Add<AudioSource> (go, "Horn");
		V.Add<AudioSource> (go, "TurnSignal");
		V.Add<MeshRenderer> (go, "Body");
		GameObject cockpit = V.Child (go, "Compartment");
		V.Child (cockpit, "SteeringWheel");
		V.Add<Camera> (cockpit, "CockpitCamera").transform.localPosition = new Vector3 (-0.4f, 1.3f, 0.2f);
		cockpit.SetActive (false);
		V.Child (go, "HpPosition").transform.localPosition = new Vector3 (0, 2.5f, 0);
		go.AddComponent<DistanceScaleInfo> ().targetScale = 1.2f;
		return car;
	}

	/// <summary>
	/// The HUD: the clock and the HP (value, bar, one life icon a point, kept over the car), the
	/// goods and info texts, the thief camera's frame, the reward animations, the pause button, the
	/// siren's light button, the dashboard, the RCC readout and pedals (the gas pedal's OilUseCheck
	/// spends fuel), and the pause, win, result, fail and free-ride panels, each shown by its tween.
	/// </summary>
	static void LevelHud (CarParkGameRule rule, Camera cam)
	{
		Transform car = rule.userCar.transform;
		GameObject canvas = new GameObject ("Canvas");
		CarParkUICtrl ui = canvas.AddComponent<CarParkUICtrl> ();
		ui.gameRule = rule;
		ui.gameTimeText = V.Text (canvas, "Time");
		VehicleHpInfo hp = V.Add<Image> (canvas, "Hp").gameObject.AddComponent<VehicleHpInfo> ();
		hp.showFullHpValue = true;
		hp.hpValue = V.Text (hp.gameObject, "Value");
		hp.hpFill = V.Add<Image> (hp.gameObject, "Fill");
		hp.hpOneLifeItemPrefab = V.Add<Image> (V.Child (hp.gameObject, "Lifes"), "Life").gameObject;
		ui.hpInfo = hp;
		ui.hpWorldToUIPosition = hp.gameObject.AddComponent<WorldItemToUIPosition> ();
		ui.hpWorldToUIPosition.worldCamera = cam;
		ui.hpWorldToUIPosition.worldItem = car.Find ("HpPosition");
		ui.hpWorldToUIPosition.targetUIItem = (RectTransform)hp.transform;
		ui.goodText = V.Text (canvas, "Goods");
		ui.goodText2 = V.Text (canvas, "Goods2");
		ui.infoText = V.Text (canvas, "Info");
		V.ScaleTween (ui.infoText.gameObject, "ShowInfo");
		ui.missinfo = V.Text (canvas, "MissInfo");
		V.ScaleTween (ui.missinfo.gameObject, "missinfo");
		ui.blackmask = V.Add<Image> (canvas, "BlackMask").gameObject;
		ui.ThiefCamera = V.Child (canvas, "ThiefCamera");
		ui.cashReward = Reward (canvas, "CashReward");
		ui.good_1 = Reward (canvas, "GoodReward");
		ui.GuideAnim = Reward (canvas, "GuideReward");
		ui.GuideNumText = V.Text (ui.GuideAnim.gameObject, "Num");
		ui.GuiderewardText = V.Text (ui.GuideAnim.gameObject, "Reward");
		V.Button (canvas, "PauseButton", ui.OpenPause);
		Button siren = V.Button (canvas, "Siren", null);
		ui.lightButton = siren.gameObject.AddComponent<LightButton> ();
		ui.lightButton.freash = V.Child (siren.gameObject, "On").transform;
		ui.lightButton.soundEffect = "police";
		siren.onClick.AddPersistentListener (ui.lightButton.Click);
		Dashboard (canvas, car);

		GameObject dash = V.Child (canvas, "Readout");
		RCCUIDashboardDisplay display = dash.AddComponent<RCCUIDashboardDisplay> ();
		display.RPMLabel = V.Text (dash, "RPM");
		display.KMHLabel = V.Text (dash, "KMH");
		display.GearLabel = V.Text (dash, "Gear");
		V.Add<Image> (canvas, "Gas").gameObject.AddComponent<RCCUIController> ().gameObject.AddComponent<OilUseCheck> ();
		V.Add<Image> (canvas, "Brake").gameObject.AddComponent<RCCUIController> ();

		ui.pause = Panel (canvas, "Pause", "Pause");
		V.Button (ui.pause, "Resume", ui.ClosePause);
		ui.win = Panel (canvas, "Win", "win");
		ui.result = Panel (canvas, "Result", "Result");
		Text[] t = Texts (ui.result, "StarBonus", "TimeBonus", "TotalBonus", "Stars", "TimeInfo", "Gold", "GoldInfo");
		ui.starBonue = t [0];
		ui.timeBonus = t [1];
		ui.totalBonus = t [2];
		ui.starInfo = t [3];
		ui.timeInfo = t [4];
		ui.goldBonues = t [5];
		ui.goldInfo = t [6];
		ui.fail = Panel (canvas, "Fail", "Fail");
		SkipLevelButton (ui.fail);
		ui.FreeModePanel = FreeModePanel (canvas, ui);
		foreach (GameObject panel in new[] { ui.pause, ui.result, ui.fail, ui.FreeModePanel }) {
			GameObject home = V.Button (panel, "Home", null).gameObject;
			home.AddComponent<MainBackButton> ().backSceneName = "Garage";
		}
	}

	/// <summary>
	/// The dashboard: speed and RPM gauges, the headlight button and its icons, the turn signal and
	/// hazard buttons with their blinking arrows, the horn (held: pointer down and up), and the
	/// first-person and chase views; its lights, horn and cockpit are the car's.
	/// </summary>
	static void Dashboard (GameObject canvas, Transform car)
	{
		GameObject panel = V.Child (canvas, "Detail");
		VehicleDetailControl d = panel.AddComponent<VehicleDetailControl> ();
		d.speedSlot = Gauge (panel, "Speed");
		d.engineRmpSlot = Gauge (panel, "Rpm");
		V.Button (panel, "HeadLight", d.OnNextHeadLight);
		d.headLightNone = V.Child (panel, "HeadLightOff");
		d.lowbeam = V.Child (panel, "LowBeamOn");
		d.highbeam = V.Child (panel, "HighBeamOn");
		d.headLightDash = V.Child (panel, "HeadLightDash");
		d.lowbeamLight = car.Find ("LowBeam").GetComponent<Light> ();
		d.highbeamLight = car.Find ("HighBeam").GetComponent<Light> ();
		string[] flags = { "Left", "Right", "Both" };
		FrameImageAnimation[] arrows = new FrameImageAnimation[3];
		for (int i = 0; i < flags.Length; i++) {
			V.Button (panel, flags [i], null).onClick.AddPersistentListener<int> (d.OnToggleWarning, (int)WarningFlag.Left + i);
			arrows [i] = V.Add<Image> (panel, flags [i] + "Arrow").gameObject.AddComponent<FrameImageAnimation> ();
			arrows [i].frames.Add (Resources.Load<Sprite> ("UI/TurnArrowOn"));
			arrows [i].frames.Add (Resources.Load<Sprite> ("UI/TurnArrowOff"));
			arrows [i].gameObject.SetActive (false);
		}
		d.leftTurnWarningAnimation = arrows [0];
		d.rightTurnWarningAnimation = arrows [1];
		d.bothTurnWarningAnimation = arrows [2];
		d.turnWarningAudioSource = car.Find ("TurnSignal").GetComponent<AudioSource> ();
		d.carHorns = new[] { car.Find ("Horn").GetComponent<AudioSource> () };
		d.hornButton = V.Button (panel, "Horn", null);
		EventTrigger horn = d.hornButton.gameObject.AddComponent<EventTrigger> ();
		horn.triggers.Add (Entry (EventTriggerType.PointerDown, d.HornButtonDown));
		horn.triggers.Add (Entry (EventTriggerType.PointerUp, d.HornButtonUP));
		Transform cockpit = car.Find ("Compartment");
		d.vehicleSteeringWheel = cockpit.Find ("SteeringWheel");
		d.targetCompartment = cockpit;
		d.bodyMeshRendererList.Add (car.Find ("Body").GetComponent<MeshRenderer> ());
		foreach (bool first in new[] { true, false })
			V.Button (panel, first ? "FirstView" : "ChaseView", null).onClick.AddPersistentListener<bool> (d.ToggleFirstCameraView, first);
	}

	static EventTrigger.Entry Entry (EventTriggerType type, UnityEngine.Events.UnityAction call)
	{
		EventTrigger.Entry e = new EventTrigger.Entry { eventID = type };
		e.callback.AddPersistentListener (call);
		return e;
	}

	/// <summary>
	/// A gauge of ten slots.
	/// </summary>
	static ImageSlot Gauge (GameObject parent, string name)
	{
		ImageSlot slot = V.Add<ImageSlot> (parent, name);
		for (int i = 0; i < slot.maxSlot; i++)
			slot.slots.Add (V.Add<Image> (slot.gameObject, "Slot" + i));
		return slot;
	}

	/// <summary>
	/// The free-ride panel: the checkpoint count and reward of the ride just ended, and the free
	/// ride's unlock (stars now and needed, its price, buy and close).
	/// </summary>
	static GameObject FreeModePanel (GameObject canvas, CarParkUICtrl ui)
	{
		GameObject go = Panel (canvas, "FreeModePanel", "FreeModePanel");
		Text[] t = Texts (go, "GuideInfo", "GuideBonus", "TotalGuide", "DestStar", "NowStar", "DestStar2", "NowStar2", "DestStar3", "Price", "NowStarNum2");
		ui.GuideInfo = t [0];
		ui.GuideBonus = t [1];
		ui.TotalGuide = t [2];
		FreeModePopPanel pop = go.AddComponent<FreeModePopPanel> ();
		pop.destStar = t [3];
		pop.nowStar = t [4];
		pop.destStar2 = t [5];
		pop.nowStar2 = t [6];
		pop.destStar3 = t [7];
		pop.freeModeFriceText = pop.priceText = t [8];
		pop.NowStarNum2 = t [9];
		pop.ProsessSliderImage = V.Add<Image> (go, "Progress");
		pop.LockFreemodeImage = V.Child (go, "Locked");
		pop.nomalFreemodeImage = V.Child (go, "Unlocked");
		V.Button (go, "Buy", pop.OnRealMoneyBuy);
		V.Button (go, "Close", pop.HideFreePanel);
		return go;
	}

	/// <summary>
	/// A panel that the level switches on and shows by its tween.
	/// </summary>
	static GameObject Panel (GameObject parent, string name, string tweenName)
	{
		GameObject go = V.Child (parent, name);
		V.ScaleTween (go, tweenName);
		go.transform.localScale = Vector3.zero;
		go.SetActive (false);
		return go;
	}

	static Text[] Texts (GameObject parent, params string[] names)
	{
		return System.Array.ConvertAll (names, n => V.Text (parent, n));
	}

	/// <summary>
	/// A reward that flies up when played; this one stays hidden as its template.
	/// </summary>
	static GetRewardAnim Reward (GameObject parent, string name)
	{
		GetRewardAnim anim = V.Text (parent, name).gameObject.AddComponent<GetRewardAnim> ();
		anim.gameObject.SetActive (false);
		return anim;
	}
}
