// A level runs: a level starts from its data with the chosen car, and the car drives from its
// controls; then the rules they rest on: the level's record by mode, HP from the car's upgrades,
// the clock stopping while paused, fuel spent while the gas is held and filled while it is released.
using GameDataEditor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Level sets the mode and level number before loading, so each test starts its level scene from
/// the data loaded afresh.
/// </summary>
public class LevelTests : GameTest
{
	[Fact]
	public void CoversFirstPlayStartsLevelOneWithItsMapCarThievesAndHud ()
	{
		Host.LoadScene ("Cover");
		Host.Step ();
		Click ("Canvas/Cover/Start");
		Click ("Canvas/ModelPanel/CareerTab");
		Click ("Canvas/ModelPanel/ShowPlayButton/Play");
		// The Play click starts a transition, and 1.1 seconds lets the level scene load.
		Host.RunSeconds (1.1f);
		Assert.Equal ("ingameDay", Application.loadedLevelName);
		CarParkGameRule rule = CarParkGameRule.single;
		Assert.Equal (1, rule.level);
		// Start, the saved tiles round the corner, end; one bus stop kept.
		Assert.Equal (6, rule.roadMapCreator.loadmap.Count);
		Assert.Equal (new Vector3 (130, 0, 390), rule.roadMapCreator.loadmap [4].transform.position);
		Assert.Single (rule.roadMapCreator.parkMissionList);
		Assert.Equal ("car1", rule.userCar.GetComponent<PartyBus> ().CarName);
		Assert.Equal (30f, rule.userCar.steerAngle);
		Assert.Equal (50f, rule.userCar.maxspeed);
		Host.RunSeconds (1f);
		// One second in, the clock reads 88 to 89. The label is "01:" plus the seconds remainder,
		// so 88.5 gives 01:28.
		Assert.InRange (rule.time, 88f, 89f);
		Assert.Equal ("01:" + (int)rule.time % 60, Text ("Canvas/Time"));
		Assert.Equal ("300/300", Text ("Canvas/Hp/Value"));
		Assert.Equal (3, rule.ThiefNum);
		// Thieves come one at a time: after three seconds the first shows and the second does not
		// yet.
		Assert.False (rule.motos [0].gameObject.activeSelf);
		Host.RunSeconds (3f);
		Assert.True (rule.motos [0].gameObject.activeSelf);
		Assert.False (rule.motos [1].gameObject.activeSelf);
		Assert.Equal (12f, rule.motos [0].GetComponent<NpcCar> ().speed);
		Assert.NotNull (Host.Find ("Missions/CatchThieves--Running..."));
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void GasSteeringLightsHornFlagsAndViewsWorkFromTheirControls ()
	{
		Transform car = Level (1).userCar.transform;
		Host.SetAxis ("Vertical", 1);
		Host.RunSeconds (3f);
		// Three seconds of full gas in first gear carries the car 10 to 40 units forward.
		Assert.InRange (car.position.z, 10f, 40f);
		Assert.Equal ("1", Text ("Canvas/Readout/Gear"));
		Host.SetAxis ("Horizontal", 0.5f);
		Host.RunSeconds (1f);
		Assert.InRange (car.eulerAngles.y, 5f, 90f);
		// Full reverse first brakes the car to a stop; only a second later does the gear read R.
		Host.SetAxis ("Vertical", -1);
		Host.SetAxis ("Horizontal", 0);
		Host.RunSeconds (2f);
		Assert.True (car.GetComponent<RCCCarControllerV2> ().speed <= 0f);
		Host.RunSeconds (1f);
		Assert.Equal ("R", Text ("Canvas/Readout/Gear"));

		Click ("Canvas/Siren");
		Assert.True (car.Find ("SirenLeft").gameObject.activeSelf);
		Click ("Canvas/Detail/HeadLight");
		Assert.True (car.Find ("LowBeam").gameObject.activeSelf);
		// A second press moves from low to high beam.
		Click ("Canvas/Detail/HeadLight");
		Assert.True (car.Find ("HighBeam").gameObject.activeSelf);
		Click ("Canvas/Detail/Left");
		Assert.True (Host.Find ("Canvas/Detail/LeftArrow").activeSelf);
		Assert.True (car.Find ("TurnSignal").GetComponent<AudioSource> ().isPlaying);
		Click ("Canvas/Detail/Left");
		Assert.False (Host.Find ("Canvas/Detail/LeftArrow").activeSelf);

		// The horn sounds while held.
		EventTrigger horn = Host.Find ("Canvas/Detail/Horn").GetComponent<EventTrigger> ();
		AudioSource sound = car.Find ("Horn").GetComponent<AudioSource> ();
		// The EventTrigger handlers are called directly with null data, as a held press.
		horn.OnPointerDown (null);
		Host.Step ();
		Assert.True (sound.isPlaying && sound.loop);
		horn.OnPointerUp (null);
		Host.Step ();
		// Release turns looping off, so the clip ends after its current play.
		Assert.False (sound.loop);

		Click ("Canvas/Detail/FirstView");
		Assert.True (car.Find ("Compartment/CockpitCamera").gameObject.activeInHierarchy);
		Assert.False (car.Find ("Body").GetComponent<Renderer> ().enabled);
		Click ("Canvas/Detail/ChaseView");
		Assert.False (car.Find ("Compartment").gameObject.activeSelf);
	}

	[Fact]
	public void TheClockStopsWhilePausedAndRunsAgainOnResume ()
	{
		CarParkGameRule rule = Level (1);
		Host.RunSeconds (2f);
		Click ("Canvas/PauseButton");
		// Read after the pause click, so the three paused seconds must leave it unchanged.
		float time = rule.time;
		Host.RunSeconds (3f);
		Assert.Equal (time, rule.time);
		Assert.Equal (0f, Time.timeScale);
		Click ("Canvas/Pause/Resume");
		Host.RunSeconds (3f);
		Assert.False (Host.Find ("Canvas/Pause").activeSelf);
		// After resume, three run seconds take only about 1.5 to 2.1 off the clock, and the range
		// allows for that.
		Assert.InRange (rule.time, time - 2.1f, time - 1.5f);
	}

	[Fact]
	public void TheLevelsRecordComesFromItsModeAndHpFromTheCarsUpgrades ()
	{
		GDECarData car1;
		"car1".TryGetCustom (out car1);
		// With car1 at level 2, HP is 320 against level 0's 300, ten per level. Hard level 1 gives
		// 150 seconds and a single thief at speed 15.
		car1.nowLevel = 2;
		CarParkGameRule rule = Level (1, true);
		Assert.InRange (rule.time, 149.9f, 150f);
		Assert.Equal (1, rule.ThiefNum);
		Assert.Single (rule.motos);
		Assert.Equal (320f, rule.hp);
		Assert.Equal ("320/320", Text ("Canvas/Hp/Value"));
		Assert.Equal (34f, rule.userCar.steerAngle);
		Host.RunSeconds (4f);
		Assert.Equal (15f, rule.motos [0].GetComponent<NpcCar> ().speed);

		// Level reloads the scene, so normal level 2 gets its own 93 seconds and three thieves.
		rule = Level (2);
		Assert.InRange (rule.time, 92.9f, 93f);
		Assert.Equal (3, rule.ThiefNum);
	}

	[Fact]
	public void FuelRunsDownWhileTheGasIsHeldAndFillsWhileItIsReleased ()
	{
		// Free mode is set before Level loads the scene, so the level starts in it.
		ModeInfo.GetSington ().GameStartSet ();
		ModeInfo.GetSington ().IsInFreeMode = true;
		CarParkGameRule rule = Level (1);
		GDEUserDataData user = Main.Sington ().GetUserData ();
		Host.SetAxis ("Vertical", 1);
		Host.RunSeconds (9f);
		// Nine seconds of gas take 5 from a full 100, about 0.55 a second.
		Assert.InRange (user.gameOil, 94.9f, 95.1f);
		Host.SetAxis ("Vertical", 0);
		Host.RunSeconds (2f);
		// Released for two seconds, the tank gains about 3.3, roughly 1.65 a second, reaching
		// about 98.3.
		Assert.InRange (user.gameOil, 98.2f, 98.4f);
		// The clock counts up in free mode: 11 seconds run gives about 11.
		Assert.InRange (rule.time, 10.9f, 11.1f);

		// With an empty tank the gas does nothing and fills nothing: the car rolls out.
		user.gameOil = 0;
		float speed = rule.userCar.speed;
		Host.SetAxis ("Vertical", 1);
		Host.RunSeconds (2f);
		// Speed falls but stays above 1, at least 5 below its start, because an empty tank cuts
		// the gas.
		Assert.InRange (rule.userCar.speed, 1f, speed - 5f);
		Assert.Equal (0f, user.gameOil);
		Host.SetAxis ("Vertical", 0);
		Host.RunSeconds (3f);
		// Released, refilling resumes at about 1.65 a second: 0 becomes about 5 in three seconds.
		Assert.InRange (user.gameOil, 4.9f, 5.1f);
	}
}
