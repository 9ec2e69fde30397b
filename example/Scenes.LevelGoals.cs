// The level's goals: the mission steps as the scene saved them, the final park point lying along
// the road and the arrow's head, the bus's door the passengers walk to, the result's stars, the
// free ride's checkpoints and its finish, and the flying gift with its dialog and reward pops.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using V = Views;

public static partial class Scenes
{
	static void LevelGoals (CarParkGameRule rule)
	{
		// The saved scene holds the steps its node list was saved from; MissionHandle rebuilds them.
		MissionHandle missions = GameObject.Find ("Missions").GetComponent<MissionHandle> ();
		foreach (MissionNodeData node in missions.nodesSave) {
			GameObject step = Object.Instantiate (Resources.Load<GameObject> (missions.loadPath + node.name), missions.transform);
			step.name = node.name;
			step.transform.position = node.position;
		}
		// The final park point lies along the last stretch of road; the guidance arrow's head sits
		// ahead of its pivot, so that it shows the way.
		rule.Mission_ParkPoints [0].eulerAngles = new Vector3 (0, 90, 0);
		GameObject.Find ("MissionArrow").transform.GetChild (0).localPosition = new Vector3 (0, 0, 3);

		// The passengers walk from the pavement beside the bus to its door.
		BusRoadInfo door = rule.userCar.transform.Find ("ParkCube").gameObject.AddComponent<BusRoadInfo> ();
		door.list = new[] { V.Child (door.gameObject, "Pavement").transform, V.Child (door.gameObject, "Door").transform };
		door.list [0].localPosition = new Vector3 (6, 0, 0);
		door.list [1].localPosition = new Vector3 (1.2f, 0, 0);

		GameObject canvas = GameObject.Find ("Canvas");
		ResultStars (rule, canvas.transform.Find ("Result").gameObject);
		FreeRide ();
		FlyingGift (canvas);
	}

	/// <summary>
	/// The result's star row over the level's clock: each star's "Lost" mark shows (its
	/// "ShowStar…" tween) when the time left is under that star's threshold; the label shows the
	/// next threshold.
	/// </summary>
	static void ResultStars (CarParkGameRule rule, GameObject result)
	{
		ShowUIStarsContr stars = V.Add<ShowUIStarsContr> (result, "StarBar");
		stars.carParkGameRule = rule;
		stars.StarText = V.Text (stars.gameObject, "Next");
		stars.startPoint = (RectTransform)V.Add<Image> (stars.gameObject, "Begin").transform;
		stars.endPoint = (RectTransform)V.Add<Image> (stars.gameObject, "End").transform;
		stars.endPoint.anchoredPosition = new Vector2 (-400, 0);
		stars.Stars = new Image[3];
		for (int i = 0; i < 3; i++) {
			stars.Stars [i] = V.Add<Image> (stars.gameObject, "Star" + (i + 1));
			Panel (stars.Stars [i].gameObject, "Lost", "ShowStar" + (i + 1));
		}
	}

	/// <summary>
	/// The free ride's checkpoints, one at a time at the point nearest the car along the course,
	/// and its finish at the end lot, where the ride's tally shows.
	/// </summary>
	static void FreeRide ()
	{
		FreeModeCheckPointManager points = V.Add<FreeModeCheckPointManager> (null, "FreeRide");
		points.freeModeCheckPointPrefab = Resources.Load<GameObject> ("FreeModeCheckPoint");
		points.pointPositionParent = V.Child (points.gameObject, "Points").transform;
		float[,] at = { { 0, 60 }, { 0, 160 }, { 0, 260 }, { 30, 390 }, { 130, 390 }, { 220, 390 } };
		for (int i = 0; i < at.GetLength (0); i++)
			V.Child (points.pointPositionParent.gameObject, "Point" + i).transform.position = new Vector3 (at [i, 0], 0, at [i, 1]);
		points.GetAllPointPosition ();
		BoxCollider finish = V.Add<BoxCollider> (points.gameObject, "Finish");
		finish.isTrigger = true;
		finish.size = new Vector3 (10, 4, 10);
		finish.transform.position = new Vector3 (260, 0, 390);
		finish.gameObject.AddComponent<CarPassCheck> ();
	}

	/// <summary>
	/// The flying gift: every so often it flies one of its paths; a tap on it offers a reward for a
	/// video (the dialog's watch button, with its ad-ready and no-ad looks); a watched one draws
	/// the reward (the first gift ever fills the tank), whose pop plays before it is paid.
	/// </summary>
	static void FlyingGift (GameObject canvas)
	{
		FlyRewardControl control = V.Add<FlyRewardControl> (null, "FlyReward");
		control.intervalTime = 20;
		GameObject gift = V.Child (control.gameObject, "Gift");
		gift.AddComponent<FlyFollowSpline> ();
		gift.AddComponent<EventTrigger> ().triggers.Add (Entry (EventTriggerType.PointerClick, control.OnClickGift));
		control.flyingGift = gift;
		float[,] ends = { { -40, 20, 40, 120 }, { 40, 60, -40, 160 } };
		for (int i = 0; i < 2; i++) {
			CurvySpline path = V.Add<CurvySpline> (control.gameObject, "Path" + i);
			for (int j = 0; j < 3; j++)
				path.Add ().transform.position = new Vector3 (Mathf.Lerp (ends [i, 0], ends [i, 2], j / 2f), 8 + 4 * (j % 2), Mathf.Lerp (ends [i, 1], ends [i, 3], j / 2f));
			control.pathList.Add (path);
		}

		DialogPanel_FlyReward dialog = V.Add<DialogPanel_FlyReward> (canvas, "FlyRewardDialog");
		dialog.infoText = V.Text (dialog.gameObject, "Info");
		dialog.okButton = V.Button (dialog.gameObject, "OK", dialog.OnClickOk).gameObject;
		Button watch = V.Button (dialog.gameObject, "WatchAd", null);
		dialog.watchAdButton = watch.gameObject;
		dialog.closeButton = V.Button (dialog.gameObject, "Close", dialog.OnClickClose).gameObject;
		WatchAdWitchTwoStates_FlyReward ad = watch.gameObject.AddComponent<WatchAdWitchTwoStates_FlyReward> ();
		ad.availableObject = V.Child (watch.gameObject, "Available");
		ad.noAvailableObject = V.Child (watch.gameObject, "NoAvailable");
		ad.onNoAvailable.AddPersistentListener (dialog.OnNoAd);
		ad.OnReward.AddPersistentListener (dialog.OnWatchAdSucceed);
		watch.onClick.AddPersistentListener (ad.OnClickWatchVideo);
		dialog.gameObject.SetActive (false);
		control.dialogPanel_FlyReward = dialog;

		FlyRewards rewards = control.gameObject.AddComponent<FlyRewards> ();
		FlyRewardsDemo demo = control.gameObject.AddComponent<FlyRewardsDemo> ();
		demo.FlyRewardsAciton = rewards;
		rewards.firstRewardAction.weight = 1;
		rewards.firstRewardAction.action.AddPersistentListener<float> (demo.GasReward, 60f);
		control.watchAdSucceedEvents.AddPersistentListener (rewards.InvokeRandomAction);
		demo.moneyRewarAnim = Reward (canvas, "GiftCoins");
		demo.oilRewarAnim = Reward (canvas, "GiftFuel");
		demo.hpRewarAnim = Reward (canvas, "GiftHp");
		demo.moneyRewardText = demo.moneyRewarAnim.GetComponent<Text> ();
		demo.oilRewardText = demo.oilRewarAnim.GetComponent<Text> ();
		demo.hpRewardText = demo.hpRewarAnim.GetComponent<Text> ();
	}
}
