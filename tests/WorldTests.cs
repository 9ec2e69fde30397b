// Thieves, traffic and the living world: a later level opens with the robbery, then the car
// catches each thief, is paid and wins; traffic drives its lanes and the AI car its road points;
// the town takes its parked cars, people and animals, its garage opens for the car and its lights
// and belt run. Then the rules they rest on: the catch distance, a bomb's damage, a turn-back
// thief looking back, an escaped thief failing, free ride's robbers staying put, the next segment
// at a crossing, traffic braking for the car, the flee distance.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : GameTest
{
	static bool Shown (string path) { return Host.Find (path).activeInHierarchy; }

	/// <summary>
	/// Puts the car just behind the bike out now, which catches it, and waits for the next.
	/// </summary>
	static void CatchCurrent (CarParkGameRule rule)
	{
		// Three units behind the current bike is inside the catch distance tested below. The 2.2
		// seconds cover the wait before the next bike comes out.
		rule.userCar.transform.position = rule.motos [rule.startnum].position - Vector3.forward * 3;
		Host.RunSeconds (2.2f);
	}

	[Fact]
	public void LevelTwoOpensWithTheRobberyThenTheCarCatchesEachThiefIsPaidAndWins ()
	{
		CarParkGameRule rule = Level (2);
		AnimationController robbery = AnimationController._instance;
		// The timings that follow walk the robbery: the blast by 0.6 s, then the alarm light and
		// the police officer lying down, the robbers playing, and the bikes free to run once about
		// 5 s have passed.
		Host.RunSeconds (0.6f);
		Assert.True (robbery.boom.isPlaying);
		Host.RunSeconds (1f);
		Assert.True (Host.Find ("Robbery/AlarmLight").GetComponent<LensFlare> ().enabled);
		Assert.True (robbery.police.GetComponent<Animator> ().GetBool ("IsLie"));
		Host.RunSeconds (1f);
		Assert.True (robbery.robbot [0].isPlay);
		Assert.Equal ("mesh_mask", robbery.robbertCharacter [1].GetComponent<SimplePeopleSetter> ().subTypeName);
		Assert.False (rule.MotoCanRun);
		Host.RunSeconds (2.5f);
		Assert.True (rule.MotoCanRun);
		Assert.False (robbery.moto [0].activeSelf || robbery.obCamera.activeSelf);
		Assert.NotEqual (Color.white, Host.Find ("Robbery/PoliceCarSiren").GetComponent<LensFlare> ().color);

		// The car drives up to the first thief; the next ones it meets as each bike comes out.
		int money = Main.Sington ().GetUserData ().money;
		Host.SetAxis ("Vertical", 1);
		// The loop stops at the first catch or after 1000 steps, so the test cannot hang. The
		// asserted z range checks that the first thief was caught down the road, not at its start.
		for (int i = 0; i < 1000 && rule.ThiefCatch == 0; i++)
			Host.Step ();
		Assert.InRange (rule.motos [0].position.z, 100f, 200f);
		Host.SetAxis ("Vertical", 0);
		// The level's bus stop is served as its mission reports it (the bus is LevelGoalTests' to test).
		NotificationCenter.DefaultCenter.PostNotification (Object.FindObjectOfType<BusParkMission> (), "BusPeopleGoInOver");
		Host.RunSeconds (2.2f);
		CatchCurrent (rule);
		CatchCurrent (rule);
		Host.RunSeconds (0.5f);
		Assert.Equal (3, rule.ThiefCatch);
		Assert.True (Shown ("Canvas/Win"));
		// Three catches must pay at least 3000 over the balance read before the drive; the win may
		// add more.
		Assert.True (Main.Sington ().GetUserData ().money >= money + 3000);
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void AThiefIsCaughtWithinTheCatchDistanceOnlyAndTheNextComesOut ()
	{
		CarParkGameRule rule = Level (1);
		Host.RunSeconds (4.1f);
		Transform bike = rule.motos [0];
		// At 6 units behind nothing is caught, and at 4.5 it is, so the catch distance lies
		// between the two.
		rule.userCar.transform.position = bike.position - Vector3.forward * 6;
		Host.Step ();
		Assert.Equal (0, rule.ThiefCatch);
		rule.userCar.transform.position = bike.position - Vector3.forward * 4.5f;
		Host.Step ();
		Assert.Equal (1, rule.ThiefCatch);
		// After the first catch, ThiefNum reads 2.
		Assert.Equal (2, rule.ThiefNum);
		// The bike is rolled onto its side; the thief turns round on it, not over.
		Host.RunSeconds (0.2f);
		Assert.True (Vector3.Angle (bike.Find ("RobberPosition").GetChild (0).up, bike.up) < 1f);
		Host.RunSeconds (2.2f);
		Assert.True (rule.motos [1].gameObject.activeSelf);
	}

	[Fact]
	public void ABomberCountsDownOverItsHeadAndItsBombHurtsTheCarThatTouchesIt ()
	{
		CarParkGameRule rule = Level (1);
		Host.RunSeconds (4.1f);
		CatchCurrent (rule);
		BomberRobberMove bomber = rule.motos [1].GetComponentInChildren<BomberRobberMove> ();
		Transform car = rule.userCar.transform;
		// Starting 15 units behind, after a second the bomber shows 3 seconds left and a fill
		// between 0.2 and 0.4.
		car.position = bomber.transform.position - Vector3.forward * 15;
		Host.RunSeconds (1f);
		Assert.True (bomber.headInfo.itemInfoRoot.gameObject.activeSelf);
		Assert.Equal ("3S", bomber.headInfo.timeLeftText.text);
		Assert.InRange (bomber.headInfo.warningFillImage.fillAmount, 0.2f, 0.4f);
		Host.RunSeconds (3.2f);
		Bomb bomb = Object.FindObjectOfType<Bomb> ();
		// At 3.5 units to the side of the bomb, hp stays at 300. On the bomb, it falls by 100 to
		// 200.
		car.position = bomb.transform.position + Vector3.right * 3.5f;
		Host.Step ();
		Assert.Equal (300f, rule.hp);
		car.position = bomb.transform.position;
		Host.RunSeconds (0.1f);
		Assert.Equal (200f, rule.hp);
		Assert.True (bomb.effect.activeSelf);
		Host.RunSeconds (2.1f);
		Assert.True (bomb.effect == null);
		// After the 2.1 second wait the effect is destroyed, and hp is still 200, so one bomb
		// hurts once.
		Assert.Equal (200f, rule.hp);
	}

	[Fact]
	public void ATurnBackThiefLooksBackWhileTheCarIsNearAndTheCriminalCameraFollowsIt ()
	{
		CarParkGameRule rule = Level (1);
		Host.RunSeconds (4.1f);
		CatchCurrent (rule);
		CatchCurrent (rule);
		TurnBackRobberMove thief = rule.motos [2].GetComponentInChildren<TurnBackRobberMove> ();
		for (int i = 0; i < 150; i++) {
			// The car is put 12 units behind the third bike on each of 150 steps, so it stays near
			// whatever way the bike turns.
			rule.userCar.transform.position = rule.motos [2].position - rule.motos [2].forward * 12;
			Host.Step ();
		}
		Assert.False (thief.inNormalRun);
		Assert.NotNull (thief.currentHeadTarget);
		Assert.True (Shown ("Canvas/CriminalView"));
		Assert.InRange (Vector3.Distance (thief.transform.position, Host.Find ("CriminalCamera/CameraRoot").transform.position), 0f, 0.5f);
		Host.RunSeconds (3f);
		Assert.True (thief.inNormalRun);
		// After 3 seconds the thief runs normally again and the criminal view closes.
		Assert.False (Shown ("Canvas/CriminalView"));
	}

	[Fact]
	public void AThiefLeftToEscapeIsShownByItsCameraTheNextComesOutAndTheLevelFails ()
	{
		CarParkGameRule rule = Level (1);
		Host.RunSeconds (4.1f);
		NpcCar bike = rule.motos [0].GetComponent<NpcCar> ();
		rule.userCar.transform.position = bike.transform.position - Vector3.forward * 15;
		Host.RunSeconds (0.5f);
		// The car stays behind; the thief is put on its road's last stretch to save the ride.
		rule.userCar.transform.position = Vector3.zero;
		// Moving the bike to control point 6 and aiming it at point 7 puts it near the end of its
		// road.
		bike.transform.position = bike.target.Spline.ControlPoints [6].transform.position;
		bike.target = bike.target.Spline.ControlPoints [7];
		// The loop is capped at 500 steps and stops at the first miss.
		for (int i = 0; i < 500 && rule.ThiefMiss == 0; i++)
			Host.Step ();
		Assert.Equal (2, rule.ThiefNum);
		Assert.Equal ("A thief has been escaped!", Host.Find ("Canvas/MissInfo").GetComponent<Text> ().text);
		Assert.True (Shown ("Canvas/ThiefCamera"));
		Host.RunSeconds (2.2f);
		Assert.False (bike.gameObject.activeSelf);
		CatchCurrent (rule);
		CatchCurrent (rule);
		Host.RunSeconds (0.5f);
		// One thief escaped and two were caught, so the level fails.
		Assert.Equal (2, rule.ThiefCatch);
		Assert.True (Shown ("Canvas/Fail"));
	}

	[Fact]
	public void InFreeRideTheRoadsRobbersStayPut ()
	{
		// GameStartSet runs before free mode is set. The level is loaded twice, and the second
		// load is the one checked.
		ModeInfo.GetSington ().GameStartSet ();
		ModeInfo.GetSington ().IsInFreeMode = true;
		Level (1);
		CarParkGameRule rule = Level (1);
		NpcCar bike = Host.Find ("ThiefRoad(Clone)/Moto0").GetComponent<NpcCar> ();
		rule.userCar.transform.position = bike.transform.position - Vector3.forward * 10;
		Host.RunSeconds (2f);
		Assert.Equal (NpcCar.NpcCarState.pause, bike.state);
		Assert.False (Host.Find ("ThiefRoad(Clone)/Moto0/RobberPosition/Robber/CarCheck").activeSelf);
		// Ten units behind, the road's bike stays paused with its robber's CarCheck off, and no
		// thief is counted.
		Assert.Equal (0, rule.ThiefNum);

		// A free-ride thief the car touches pays once, in the level loaded again.
		int money = Main.Sington ().GetUserData ().money;
		// A trigger collider with FreeModeThief is placed on the car, and one step must pay
		// RewardNumber once.
		BoxCollider thief = new GameObject ("FreeThief").AddComponent<BoxCollider> ();
		thief.isTrigger = true;
		thief.gameObject.AddComponent<FreeModeThief> ();
		thief.transform.position = rule.userCar.transform.position;
		Host.Step ();
		Assert.Equal (money + CarParkUICtrl.single.RewardNumber, Main.Sington ().GetUserData ().money);
	}

	[Fact]
	public void NpcCarsDriveTheirLanesAndTheAiCarItsRoadPoints ()
	{
		Level (1);
		NpcCar npc = Host.Find ("Traffic/NpcCar0").GetComponent<NpcCar> ();
		AICar ai = Host.Find ("Traffic/AICar").GetComponent<AICar> ();
		Host.RunSeconds (8f);
		// After 8 seconds the lane car is heading for CP2 inside the given x and z bounds, and the
		// AI car is at RoadPoint2.
		Assert.Equal ("CP2", npc.target.name);
		Assert.InRange (npc.transform.position.x, 50f, 60f);
		Assert.InRange (npc.transform.position.z, 30f, 110f);
		Assert.Equal ("RoadPoint2", ai.point.name);
		Assert.InRange (ai.transform.position.z, 110f, 135f);
	}

	[Fact]
	public void AtTheBlocksCornerACarTakesTheBlockOrTheShortCut ()
	{
		Level (1);
		TrafficCrossPointInfo corner = Host.Find ("Traffic/Lane/CP3").GetComponent<TrafficCrossPointInfo> ();
		HashSet<string> next = new HashSet<string> ();
		// Twenty picks at CP3 must take both the lane and the shortcut. The set ignores how often
		// each one comes up.
		for (int i = 0; i < 20; i++)
			next.Add (corner.GetNextTarget ().transform.parent.name);
		Assert.Equal (new HashSet<string> { "Lane", "ShortCut" }, next);
	}

	[Fact]
	public void TrafficBrakesForTheCarInFrontAndGoesOnWhenItLeaves ()
	{
		CarParkGameRule rule = Level (1);
		NpcCar npc = Host.Find ("Traffic/NpcCar0").GetComponent<NpcCar> ();
		Host.RunSeconds (0.5f);
		// Nine units ahead of the lane car is close enough to stop it: speed 0 and no movement
		// over a second. Once the car leaves, speed must rise above 2.
		rule.userCar.transform.position = npc.transform.position + npc.transform.forward * 9;
		Host.RunSeconds (1f);
		Vector3 stopped = npc.transform.position;
		Host.RunSeconds (1f);
		Assert.Equal (0f, npc.nowSpeed);
		Assert.Equal (stopped, npc.transform.position);
		rule.userCar.transform.position = Vector3.zero;
		Host.RunSeconds (1f);
		Assert.True (npc.nowSpeed > 2f);
	}

	[Fact]
	public void TheTownTakesItsPlacesAndLooksItsGarageOpensForTheCarAndItsLightsRun ()
	{
		CarParkGameRule rule = Level (1);
		Host.RunSeconds (0.5f);
		Transform town = Host.Find ("Town").transform;
		Assert.Null (Host.Find ("Town/ParkedCar0"));
		// There are three barrier cars, and the first of them stands at (8, 0, 150).
		Assert.Equal (3, town.GetComponentsInChildren<RandomBarrierCar> ().Length);
		Assert.Equal (new Vector3 (8, 0, 150), town.GetComponentInChildren<RandomBarrierCar> ().transform.position);
		Assert.Contains (Host.Find ("Town/Passerby1").GetComponent<SimplePeopleSetter> ().targetMaterial.name, new[] { "Man", "Woman" });
		Assert.Equal ("Police", Host.Find ("Town/Policeman").GetComponent<SimplePeopleSetter> ().targetMaterial.name);
		Assert.True (Host.Find ("Town/Lamp0/Light").GetComponent<Projector> ().enabled);
		Assert.False (Host.Find ("Town/Lamp1/Light").GetComponent<Projector> ().enabled);
		Assert.NotEqual (Color.white, Host.Find ("Town/PartyLight").GetComponent<Light> ().color);
		Assert.NotEqual (Vector2.zero, Host.Find ("Town/Belt").GetComponent<Renderer> ().sharedMaterial.mainTextureOffset);
		Assert.NotEqual (Color.white, Host.Find ("Town/Garage/Door").GetComponent<Renderer> ().sharedMaterial.color);

		Transform door = Host.Find ("Town/Garage/Door").transform;
		// After 2.5 seconds of reversing, the car is still far from the garage, so the door is at
		// its closed height of 3. Placed at z 290, the car makes the door open to 0.
		Host.SetAxis ("Vertical", -1);
		Host.RunSeconds (2.5f);
		Host.SetAxis ("Vertical", 0);
		Assert.Equal (3f, door.localPosition.y);
		rule.userCar.transform.position = new Vector3 (0, 0, 290);
		Host.RunSeconds (1f);
		Assert.Equal (0f, door.localPosition.y);
		MakePositions zone = Host.Find ("Town/AnimalZone").GetComponent<MakePositions> ();
		Assert.Equal (3, zone.dinosaurs.Count);
		// The third animal has its AI started and must move within 2 seconds.
		Assert.True (zone.dinosaurs [2].isStartAI);
		Vector3 at = zone.dinosaurs [2].transform.position;
		Host.RunSeconds (2f);
		Assert.NotEqual (at, zone.dinosaurs [2].transform.position);
	}

	[Fact]
	public void AJointsTwistLimitsCentreOnItsConnectedPart ()
	{
		CharacterJoint joint = null;
		Host.RegisterScene ("Joint", () => {
			joint = new GameObject ("Arm").AddComponent<CharacterJoint> ();
			joint.lowTwistLimit = new SoftJointLimit { limit = -30 };
			joint.highTwistLimit = new SoftJointLimit { limit = 50 };
			joint.connectedBody = new GameObject ("Body").AddComponent<Rigidbody> ();
			// The connected body turned -20 on y moves both limits by 10: -30 to -20 and 50 to 60.
			// The span stays at 80 degrees.
			joint.connectedBody.transform.eulerAngles = new Vector3 (0, -20, 0);
			joint.gameObject.AddComponent<TwistLimitAdjust> ();
		});
		Host.LoadScene ("Joint");
		Host.Step ();
		Assert.Equal (-20f, joint.lowTwistLimit.limit, 2);
		Assert.Equal (60f, joint.highTwistLimit.limit, 2);
	}

	[Fact]
	public void AnAnimalFleesTheCarUntilItIsFarEnough ()
	{
		CarParkGameRule rule = Level (1);
		// Putting the car at z 325 for a step comes before the animals are read from the zone.
		rule.userCar.transform.position = new Vector3 (0, 0, 325);
		Host.Step ();
		AiBase deer = Host.Find ("Town/AnimalZone").GetComponent<MakePositions> ().dinosaurs [0];
		// Eight units to the side sends the deer into escape. The loop then runs at most 400 steps
		// until it is no longer in danger.
		rule.userCar.transform.position = deer.transform.position + Vector3.right * 8;
		Host.Step ();
		Assert.Equal (PelnoVio.DinosaurStates.escape, deer.state);
		for (int i = 0; i < 400 && deer.dangering; i++)
			Host.Step ();
		Assert.False (deer.dangering);
		// It stops fleeing between 20 and 21 units from the car.
		Assert.InRange (Vector3.Distance (deer.transform.position, rule.userCar.transform.position), 20f, 21f);
	}
}
