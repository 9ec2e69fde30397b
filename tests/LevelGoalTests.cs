// The level's goals and ends: parking a mission's thief, the bus's passengers, a won level's
// result, a lost one's skip, free-ride checkpoints and the flying gift; then the rules they rest
// on: stars by the time left, the win and fail conditions, the gift's weighted draw.
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelGoalTests : GameTest
{
	const string Stop = "RoadMap/Straight(Clone)/BusStop/", Dialog = "Canvas/FlyRewardDialog/";

	static CarParkGameRule Play (bool free = false, bool mission = false)
	{
		ModeInfo.GetSington ().GameStartSet ();
		ModeInfo.GetSington ().IsInFreeMode = free;
		ModeInfo.GetSington ().IsInMissionMode = mission;
		return Level (1, Main.Sington ().GetUserData ().inHardMode);
	}

	static float Bar ()
	{
		GameObject bar = Host.Find ("ParkInfo(Clone)/Bar");
		return bar == null ? -1f : bar.GetComponent<Image> ().fillAmount;
	}

	/// <summary>
	/// Steers for the point at about kmh, as a driver does, until it is reached; then stops there.
	/// </summary>
	static void DriveTo (RCCCarControllerV2 car, float x, float z, float kmh, bool stop = false)
	{
		for (int f = 0; f < 3000; f++) {
			Vector3 d = car.transform.InverseTransformPoint (new Vector3 (x, 0, z));
			if (d.z < 0.5f)
				break;
			Host.SetAxis ("Horizontal", Mathf.Clamp (d.x / d.z * 3f, -1f, 1f));
			Host.SetAxis ("Vertical", car.speed < kmh ? 1f : -0.5f);
			Host.Step ();
		}
		Host.SetAxis ("Horizontal", 0);
		Host.SetAxis ("Vertical", 0);
		Host.SetAxis ("Jump", stop ? 1 : 0);
		for (int f = 0; stop && f < 200 && car.speed != 0f; f++)
			Host.Step ();
		Host.SetAxis ("Jump", 0);
	}

	/// <summary>
	/// Brings the bus up the road and holds it in the first stop's bay.
	/// </summary>
	static void ParkInTheBay (RCCCarControllerV2 car)
	{
		car.transform.position = new Vector3 (6, 0, 112);
		DriveTo (car, 6, 130, 20, true);
	}

	/// <summary>
	/// Catches each thief as it shows, the car pulled up beside it.
	/// </summary>
	static void CatchThieves (CarParkGameRule rule)
	{
		for (int f = 0; f < 1000 && rule.ThiefNum > 0; f++) {
			Transform moto = ModeInfo.GetSington ().IsInMissionMode ? rule.currentmoto : rule.GetArrowTargetMoto ();
			if (moto != null && moto.gameObject.activeInHierarchy)
				rule.userCar.transform.position = moto.position + new Vector3 (3, 0, 0);
			Host.Step ();
		}
	}

	[Fact]
	public void TheBusHeldStillInTheBayBoardsItsPassengersOneAfterAnother ()
	{
		CarParkGameRule rule = Play ();
		ParkInTheBay (rule.userCar);
		Assert.Equal ("0/1", Text ("Canvas/Goods"));
		Host.RunSeconds (4.5f);
		// The first walks from the pavement to the door while the second waits.
		Transform first = Host.Find (Stop + "Passenger0").transform, second = Host.Find (Stop + "Passenger1").transform;
		Assert.InRange (first.position.x, 8f, 11f);
		Assert.Equal (new Vector3 (11, 0, 132), second.position);
		Host.RunSeconds (2f);
		Assert.False (first.Find ("people").gameObject.activeSelf);
		Assert.False (Host.Find (Stop + "ParkArea").activeSelf);
		Assert.InRange (second.position.x, 8f, 11f);
		Host.RunSeconds (2f);
		Assert.False (second.Find ("people").gameObject.activeSelf);
		Assert.Equal ("1/1", Text ("Canvas/Goods"));
		Assert.Null (Host.Find (Stop + "Bay"));

		// One with its own Animator is only placed at the first point, facing the second.
		DancePeople swat = new GameObject ("Swat").AddComponent<Animator> ().gameObject.AddComponent<DancePeople> ();
		Host.Step ();
		swat.WalkToTarget (new[] { first, second });
		Assert.Equal (first.position, swat.transform.position);
		Assert.True (Vector3.Angle (swat.transform.forward, second.position - first.position) < 1f);
	}

	[Fact]
	public void TheCarStartsAtAnyOfItsStopPoints ()
	{
		bool last = false;
		for (int i = 0; i < 20 && !last; i++) {
			RandomStopPosition stops = new GameObject ("Stops").AddComponent<RandomStopPosition> ();
			stops.stopPoints = new System.Collections.Generic.List<GameObject> { new GameObject ("A"), new GameObject ("B") };
			stops.RandomStopPoint ();
			last = stops.stopPoints [0].name == "A";
		}
		Assert.True (last);
	}

	[Fact]
	public void AMissionWonByParkingShowsItsStarsAndBonusesPaysThemAndUnlocksTheNext ()
	{
		CarParkGameRule rule = Play (mission: true);
		GDEUserDataData user = Main.Sington ().GetUserData ();
		// The bus is held in the bay, then the thieves are caught while the passengers board.
		ParkInTheBay (rule.userCar);
		Host.RunSeconds (2f);
		Transform point = rule.Mission_ParkPoints [0];
		Assert.False (point.gameObject.activeSelf);
		CatchThieves (rule);
		Host.RunSeconds (2.1f);
		Assert.True (point.gameObject.activeSelf);
		rule.userCar.transform.position = new Vector3 (245, 0, 390);
		rule.userCar.transform.eulerAngles = new Vector3 (0, 90, 0);
		DriveTo (rule.userCar, 260, 390, 20, true);
		Host.RunSeconds (1f);
		Assert.InRange (Bar (), 0.45f, 0.55f);
		// Backed out early, the bar goes; back in, it starts again.
		Host.SetAxis ("Vertical", -1);
		Host.RunSeconds (3f);
		Assert.Equal (-1f, Bar ());
		DriveTo (rule.userCar, 260, 390, 15, true);
		Host.RunSeconds (1f);
		Assert.InRange (Bar (), 0.45f, 0.55f);
		// A second cube of the car comes into the centre and leaves it: the bar goes on.
		Transform cube = new GameObject ("ParkCube").AddComponent<BoxCollider> ().transform;
		cube.SetParent (rule.userCar.transform, false);
		Host.Step ();
		cube.localPosition = new Vector3 (0, 50, 0);
		Host.Step ();
		Assert.False (Host.Find ("Canvas/Win").activeSelf);
		Host.RunSeconds (1.1f);
		Assert.True (point.GetComponent<ParkArea> ().succeed && Bar () == -1f);
		Assert.True (Host.Find ("Canvas/Win").activeSelf);
		int stars = rule.time >= 54 ? 3 : rule.time >= 36 ? 2 : 1, bonus = stars * 100 + (int)rule.time * 10;
		Host.RunSeconds (2.1f);
		Assert.Equal (stars + "/3", Text ("Canvas/Result/Stars"));
		Assert.Equal (bonus.ToString (), Text ("Canvas/Result/TotalBonus"));
		Assert.Equal (stars < 3, Host.Find ("Canvas/Result/StarBar/Star3/Lost").activeSelf);
		Assert.Equal (2000 + 3000 + bonus, user.money);
		Assert.Equal (20 + stars, user.gold);
		GDELevelDataData level1, level2;
		"level1".TryGetCustom (out level1);
		"level2".TryGetCustom (out level2);
		Assert.Equal (stars, level1.nowStars);
		Assert.True (level2.isunlock);
	}

	[Fact]
	public void WithNoThiefLeftTheArrowTurnsToTheParkPoint ()
	{
		CarParkGameRule rule = Play ();
		Host.RunSeconds (4.1f);
		Transform arrow = Host.Find ("MissionArrow").transform, point = rule.roadMapCreator.transform.Find ("ParkPoint");
		Assert.True (Vector3.Angle (arrow.forward, rule.motos [0].position - arrow.position) < 25f);
		rule.ThiefNum = 0;
		Host.Step ();
		Assert.True (Vector3.Angle (arrow.forward, point.position - arrow.position) < 25f);
		// With no park point, the police start's arrow keeps to the thieves.
		point.name = "Parked";
		rule.roadMapCreator.PoliceSaterAnim = true;
		Host.Step ();
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void LosingEveryLifeFailsAndOnlyAReadyAdSkipsTheLevel ()
	{
		CarParkGameRule rule = Play ();
		Host.RunSeconds (0.5f);
		Assert.Equal (3, Host.Find ("Canvas/Hp/Lifes").GetComponentsInChildren<Image> ().Length);
		for (int i = 0; i < 3; i++)
			rule.ExplosionsHurtVehicle ();
		Assert.Equal ("0/300", Text ("Canvas/Hp/Value"));
		Click ("Canvas/Fail/SkipLevel");
		Assert.NotNull (Host.Find ("InfoWindows"));
		Assert.Equal (1, Main.Sington ().nowModeLevel);
		ZallalinSDK.TestAdReady = true;
		Click ("Canvas/Fail/SkipLevel");
		ZallalinSDK.TestAdReady = false;
		Assert.Equal (2, Main.Sington ().nowModeLevel);
	}

	[Theory]
	[InlineData (60f, 0, 300f, "3/3")]
	[InlineData (40f, 0, 300f, "2/3")]
	[InlineData (20f, 0, 300f, "1/3")]
	[InlineData (10f, 0, 300f, "0/3")]
	[InlineData (60f, 1, 300f, "fail")]
	[InlineData (60f, 0, 0f, "fail")]
	[InlineData (0f, 0, 300f, "fail")]
	public void StarsGoByTheTimeLeftAndNoHpTimeOrAnEscapeFails (float time, int escaped, float hp, string result)
	{
		CarParkGameRule rule = Play ();
		rule.ThiefNum = 0;
		rule.ThiefMiss = escaped;
		rule.time = time;
		rule.hp = hp;
		rule.CheckMission ();
		Host.Step ();
		Assert.Equal (result == "fail", Host.Find ("Canvas/Fail").activeSelf);
		Assert.Equal (result == "fail" ? "" : result, Text ("Canvas/Result/Stars"));
	}

	[Fact]
	public void FreeRideCheckpointsComeOneAfterAnotherAndEachPays ()
	{
		CarParkGameRule rule = Play (free: true);
		GDEUserDataData user = Main.Sington ().GetUserData ();
		Assert.Equal (new Vector3 (0, 0, 60), Host.Find ("FreeRide/FreeModeCheckPoint(Clone)").transform.position);
		DriveTo (rule.userCar, 0, 70, 40);
		Assert.Equal (2100, user.money);
		Assert.Equal ("1", Text ("Canvas/GuideReward/Num"));
		Assert.Null (Host.Find ("FreeRide/FreeModeCheckPoint(Clone)"));
		// Further on, the next point is the nearest: its checkpoint shows.
		rule.userCar.transform.position = new Vector3 (0, 0, 125);
		Host.Step ();
		Assert.Equal (new Vector3 (0, 0, 160), Host.Find ("FreeRide/FreeModeCheckPoint(Clone)").transform.position);
		DriveTo (rule.userCar, 0, 170, 40);
		Assert.Equal (2200, user.money);
		Assert.Equal ("2", Text ("Canvas/GuideReward/Num"));
	}

	[Fact]
	public void TheFlyingGiftsRewardNeedsAVideoAndIsPaidAfterItsPop ()
	{
		Play ();
		GDEUserDataData user = Main.Sington ().GetUserData ();
		user.gameOil = 20;
		GameObject gift = Host.Find ("FlyReward/Gift");
		Host.RunSeconds (19.5f);
		Assert.False (gift.activeSelf);
		Host.RunSeconds (1.5f);
		Vector3 at = gift.transform.position;
		Host.RunSeconds (1f);
		Assert.InRange (Vector3.Distance (at, gift.transform.position), 9f, 11f);
		Click ("FlyReward/Gift");
		Assert.Equal ("Get a gift by watching a short video!", Text (Dialog + "Info"));
		Click (Dialog + "WatchAd");
		Assert.StartsWith ("No Ad Available!", Text (Dialog + "Info"));
		Click (Dialog + "OK");
		// Caught again with an ad ready: the first gift ever fills the tank by 60 %, once its pop
		// has played.
		ZallalinSDK.TestAdReady = true;
		Click ("FlyReward/Gift");
		Click (Dialog + "WatchAd");
		ZallalinSDK.TestAdReady = false;
		Assert.False (gift.activeSelf);
		Assert.Contains ("60</color> % Gas", Text (Dialog + "Info"));
		Click (Dialog + "OK");
		Assert.Equal ("+60", Text ("Canvas/GiftFuel"));
		Assert.Equal (20f, user.gameOil);
		Host.RunSeconds (1f);
		Assert.Equal (80f, user.gameOil);
	}

	[Theory]
	[InlineData (false, 40, 30, 20, 10)]
	[InlineData (true, 50, 50)]
	public void TheGiftDrawsItsRewardsByTheirWeights (bool hard, params int[] percents)
	{
		Main.Sington ().GetUserData ().inHardMode = hard;
		Play ();
		FlyRewards rewards = Host.Find ("FlyReward").GetComponent<FlyRewards> ();
		Assert.Equal (percents.Length, rewards.actionList.Count);
		int[] drawn = new int[percents.Length];
		Random.InitState (7);
		for (int i = 0; i < 2000; i++)
			drawn [rewards.GetRandomActionIndex ()]++;
		for (int i = 0; i < percents.Length; i++)
			Assert.InRange (drawn [i], percents [i] * 20 - 60, percents [i] * 20 + 60);
	}
}
