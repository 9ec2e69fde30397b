using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using GameDataEditor;

/// <summary>
/// The level's rule: reads the level's and the chosen car's records, runs the clock, HP and the
/// thieves to chase, and decides win or fail. Added before RoadMapCreator, whose Awake fills motos.
/// </summary>
public class CarParkGameRule : MonoBehaviour
{
	public static CarParkGameRule single;
	public static CarParkGameRule instanse { get { return single; } }

	public RCCCarControllerV2 userCar;
	RCCDashboardInputs dashboard;
	public FollowCamera followCamera;
	public RoadMapCreator roadMapCreator;

	public int level;
	public GDELevelDataData currentLevelData;
	public GDECarData nowCarData;
	// Counts down from the level's Time; counts up in free ride.
	public float time;
	public float hp;

	public bool MotoCanRun;
	public bool CanArrow;
	// Chase: the robbers' bikes in road order, shown from startnum on. Mission: Mission_motos,
	// currentmoto is the one to catch, then the thief is driven to Mission_ParkPoints.
	public List<Transform> motos = new List<Transform>();
	public List<Transform> Mission_motos = new List<Transform>();
	public Transform currentmoto;
	public int startnum;
	public List<Transform> Mission_ParkPoints = new List<Transform>();

	// Thieves still at large, caught and escaped.
	public int ThiefNum;
	public int ThiefCatch;
	public int ThiefMiss;

	public bool iswin;
	// 1 once the last thief is gone, 2 once PlayGo has played.
	public int endAnimation;
	public float backwardEngineRpmPercent = 0.5f;

	[SerializeField] float catchDistance = 5f;
	// HP is on the cars' records' scale (hundreds, as the garage's bars); a bomb takes this much,
	// so a car has hp / hurtHpOffset lives, one HUD icon each.
	[SerializeField] int hurtHpOffset = 100;

	CarParkUICtrl uiCtrl;
	int fullHp;
	bool isEnd, wasPaused, parked;
	int goodsTotal, goodsDone, guideNum, guideReward, missSeen;
	HashSet<normalRobberMove> caught = new HashSet<normalRobberMove>();

	bool InFree { get { return ModeInfo.GetSington().IsInFreeMode; } }
	bool InMission { get { return ModeInfo.GetSington().IsInMissionMode; } }

	void Awake()
	{
		single = this;
		level = Main.Sington().nowModeLevel;
		// Hard mode reads the "Hardlevel…" records.
		currentLevelData = Main.Sington().GetNowLevelData(level);
		Main.Sington().GetUserData().nowcar.TryGetCustom(out nowCarData);
		fullHp = nowCarData.hp + nowCarData.nowLevel * nowCarData.hpAdd;
		hp = fullHp;
		time = InFree ? 0f : currentLevelData.Time;
		if (userCar == null)
			userCar = FindObjectOfType<RCCCarControllerV2>();
		if (followCamera == null)
			followCamera = FindObjectOfType<FollowCamera>();
		if (roadMapCreator == null)
			roadMapCreator = FindObjectOfType<RoadMapCreator>();
		// The free ride's checkpoints are only for the free ride.
		FreeModeCheckPointManager checkPoints = FindObjectOfType<FreeModeCheckPointManager>();
		if (checkPoints != null)
			checkPoints.gameObject.SetActive(InFree);
	}

	void Start()
	{
		uiCtrl = FindObjectOfType<CarParkUICtrl>();
		dashboard = FindObjectOfType<RCCDashboardInputs>();
		if (uiCtrl != null) {
			if (uiCtrl.gameRule == null)
				uiCtrl.gameRule = this;
			uiCtrl.InitFullHp(Mathf.CeilToInt((float)fullHp / hurtHpOffset));
			FreshHp();
		}
		PartyBus bus = userCar.GetComponent<PartyBus>();
		if (bus != null) {
			bus.CarName = Main.Sington().GetUserData().nowcar;
			bus.FreashPartyBusSurface();
			if (uiCtrl != null && uiCtrl.lightButton != null)
				uiCtrl.lightButton.Init(bus.lightEffect);
		}
		if (followCamera != null && followCamera.target == null)
			followCamera.target = userCar.transform;
		VehicleDetailControl detail = FindObjectOfType<VehicleDetailControl>();
		if (detail != null)
			detail.Init(Main.Sington().GetUserData().isDayTime ? HeadlightState.None : HeadlightState.LowBeam, WarningFlag.None);

		ThiefRoadContorller road = ThiefRoadContorller._instance;
		if (road != null) {
			road.InitPlayerCar(userCar.transform);
			// Free ride has no chase: the road's robbers are never set off.
			if (InFree)
				road.CloseAll();
			CriminalCameraTrack criminalCamera = FindObjectOfType<CriminalCameraTrack>();
			if (criminalCamera != null)
				road.SetCriminalCamera(criminalCamera);
		}
		if (!InFree && !InMission)
			LayOutThieves();
		if (InMission) {
			ThiefNum = Mission_motos.Count;
			CanArrow = true;
			for (int i = 0; i < Mission_ParkPoints.Count; i++)
				Mission_ParkPoints[i].gameObject.SetActive(false);
		}

		NotificationCenter.DefaultCenter.AddObserver(this, "GoodAdd");
		NotificationCenter.DefaultCenter.AddObserver(this, "GoodChange");
		NotificationCenter.DefaultCenter.AddObserver(this, "BusPeopleGoInOver");
		NotificationCenter.DefaultCenter.AddObserver(this, "ParkComplete");

		// The robbers set off after the robbery cut-scene (its Close sets MotoCanRun), or at once.
		if (!InFree && !InMission && roadMapCreator != null && roadMapCreator.PoliceSaterAnim && AnimationController._instance != null)
			AnimationController._instance.StartAnimation();
		else
			MotoCanRun = true;
	}

	/// <summary>
	/// Keeps the level's thief count of the road's bikes, in road order, with at most its bomber
	/// count of bombers; a count of 0 keeps the road as it is.
	/// </summary>
	void LayOutThieves()
	{
		if (currentLevelData.thief > 0) {
			int kept = 0, bombers = currentLevelData.bomber;
			for (int i = 0; i < motos.Count; i++) {
				bool isBomber = motos[i].GetComponentInChildren<BomberRobberMove>(true) != null;
				if (kept < currentLevelData.thief && (!isBomber || bombers-- > 0)) {
					kept++;
					continue;
				}
				motos[i].gameObject.SetActive(false);
				motos.RemoveAt(i--);
			}
		}
		ThiefNum = motos.Count;
	}

	void Update()
	{
		// The dashboard only keeps what it is given: the car's readout goes to it each frame.
		if (dashboard != null) {
			dashboard.RPM = userCar.EngineRPM;
			dashboard.KMH = Mathf.Abs(userCar.speed);
			dashboard.Gear = userCar.speed < -0.5f ? -1 : 0;
		}
		// The pause panel stops the game until it is hidden again.
		bool paused = !isEnd && uiCtrl != null && uiCtrl.pause != null && uiCtrl.pause.activeSelf;
		if (paused != wasPaused) {
			wasPaused = paused;
			TimeManager.scale = paused ? 0f : 1f;
		}
		if (isEnd || !MotoCanRun)
			return;
		if (!CanArrow && !InFree && roadMapCreator != null && roadMapCreator.PoliceSaterAnim)
			CanArrow = true;
		if (endAnimation == 0) {
			if (InFree) {
				time += Time.deltaTime;
			} else {
				time = Mathf.Max(0f, time - Time.deltaTime);
				if (time <= 0f)
					CheckMission();
			}
		}
		if (InMission)
			NextMissionMoto();
		else if (ThiefMiss > missSeen)
			NextAfterEscape();
		CatchNearThieves();
	}

	/// <summary>
	/// An escaped thief's robber hides its bike; the next bike comes out as after a catch.
	/// </summary>
	void NextAfterEscape()
	{
		missSeen = ThiefMiss;
		if (startnum + 1 < motos.Count)
			DOVirtual.DelayedCall(2f, () => motos[++startnum].gameObject.SetActive(true), false);
	}

	void NextMissionMoto()
	{
		// An escaped thief's bike is hidden; a caught one is taken off the list by its robber.
		if (currentmoto != null && !currentmoto.gameObject.activeSelf)
			Mission_motos.Remove(currentmoto);
		if (currentmoto != null && !Mission_motos.Contains(currentmoto))
			currentmoto = null;
		if (currentmoto == null && Mission_motos.Count > 0) {
			currentmoto = Mission_motos[0];
			currentmoto.gameObject.SetActive(true);
		}
	}

	void CatchNearThieves()
	{
		List<Transform> list = InMission ? Mission_motos : motos;
		for (int i = 0; i < list.Count; i++) {
			Transform moto = list[i];
			if (moto == null || !moto.gameObject.activeInHierarchy || (InMission && moto != currentmoto))
				continue;
			normalRobberMove robber = moto.GetComponentInChildren<normalRobberMove>();
			if (robber == null || caught.Contains(robber) || Vector3.Distance(moto.position, userCar.transform.position) > catchDistance)
				continue;
			caught.Add(robber);
			ThiefCatch++;
			ThiefNum--;
			parked = false;
			robber.OnCrash();
			if (uiCtrl != null)
				uiCtrl.ShowReward();
			if (ThiefNum <= 0)
				DOVirtual.DelayedCall(2.5f, CheckMission, false);
		}
	}

	/// <summary>
	/// The nearest bike still to catch, or null.
	/// </summary>
	public Transform GetArrowTargetMoto()
	{
		Transform best = null;
		float bestDistance = float.MaxValue;
		for (int i = 0; i < motos.Count; i++) {
			if (motos[i] == null || !motos[i].gameObject.activeInHierarchy)
				continue;
			normalRobberMove robber = motos[i].GetComponentInChildren<normalRobberMove>();
			float distance = Vector3.Distance(motos[i].position, userCar.transform.position);
			if (robber != null && !caught.Contains(robber) && distance < bestDistance) {
				best = motos[i];
				bestDistance = distance;
			}
		}
		return best;
	}

	public void FreshHp()
	{
		if (uiCtrl != null)
			uiCtrl.FreshHp(hp, fullHp);
	}

	public void ExplosionsHurtVehicle()
	{
		if (isEnd)
			return;
		hp = Mathf.Max(0f, hp - hurtHpOffset);
		FreshHp();
		if (hp <= 0f)
			CheckMission();
	}

	public void OnFreeModeCheckPointEnter()
	{
		// Each checkpoint pays the 100 that CarParkUICtrl.FreshGuideNum shows.
		guideNum++;
		guideReward += 100;
		Main.EarnMoney(100, false, false);
		if (uiCtrl != null)
			uiCtrl.FreshGuideNum(guideNum);
	}

	/// <summary>
	/// The chase's ending: the robbers stop and the level is checked shortly after.
	/// </summary>
	public void PlayGo()
	{
		if (endAnimation >= 2)
			return;
		endAnimation = 2;
		MotoCanRun = false;
		if (ThiefRoadContorller._instance != null)
			ThiefRoadContorller._instance.StopallRobbers();
		DOVirtual.DelayedCall(2f, CheckMission, false);
	}

	/// <summary>
	/// Fails on no HP, no time or more escaped thieves than the level allows; wins when no thief is
	/// left (in a mission, delivered to a park point), and every bus is full. Free ride ends here.
	/// </summary>
	public void CheckMission()
	{
		if (isEnd)
			return;
		if (InFree) {
			End(false);
			uiCtrl.SetFreeInfo(guideReward, guideNum + " checkpoints");
			uiCtrl.OpenFreePanel();
		} else if (hp <= 0f || time <= 0f || ThiefMiss > currentLevelData.escaped) {
			End(false);
			uiCtrl.OpenFail();
		} else if (ThiefNum <= 0 && goodsDone >= goodsTotal && (!InMission || Mission_motos.Count == 0 && (Mission_ParkPoints.Count == 0 || parked))) {
			Win();
		}
	}

	void End(bool win)
	{
		isEnd = true;
		iswin = win;
		userCar.canControl = false;
	}

	void Win()
	{
		End(true);
		// Stars from the time left against the level's thresholds, one less for each escaped thief.
		int stars = time >= currentLevelData.g3st ? 3 : time >= currentLevelData.g2st ? 2 : time >= currentLevelData.g1st ? 1 : 0;
		stars = Mathf.Max(0, stars - ThiefMiss);
		int starBonus = stars * 100;
		int timeBonus = (int)time * 10;
		Main.EarnMoney(starBonus + timeBonus, true, false);
		if (stars > 0)
			Main.EarnMoney(stars, false, true);
		if (stars > currentLevelData.nowStars)
			currentLevelData.nowStars = stars;
		GDELevelDataData next = Main.Sington().GetNowLevelData(level + 1);
		if (!next.IsNullOrEmpty())
			next.isunlock = true;
		uiCtrl.SetWinInfo(starBonus, timeBonus, stars + "/3", uiCtrl.GetTimeString(time));
		uiCtrl.SetGoldInfo(stars, "x" + stars);
		uiCtrl.OpenWin();
		DOVirtual.DelayedCall(2f, uiCtrl.OpenResult, true);
	}

	void GoodAdd(NotificationCenter.Notification note)
	{
		goodsTotal++;
		FreshGoods();
	}

	// A bus is full when its BusParkMission posts; its passengers post the same name one by one.
	void BusPeopleGoInOver(NotificationCenter.Notification note)
	{
		if (!(note.sender is BusParkMission))
			return;
		goodsDone++;
		FreshGoods();
		CheckMission();
	}

	void GoodChange(NotificationCenter.Notification note)
	{
		GoodTriger goods = note.sender as GoodTriger;
		if (uiCtrl != null && goods != null)
			uiCtrl.FreashGoodData2(goods.totleGoods + "/" + goods.goods.Length);
	}

	// Only the level's park points deliver; a bus stop's bay boards its passengers instead.
	void ParkComplete(NotificationCenter.Notification note)
	{
		if (!Mission_ParkPoints.Contains(note.sender.transform))
			return;
		parked = true;
		CheckMission();
	}

	void FreshGoods()
	{
		if (uiCtrl != null)
			uiCtrl.FreashGoodData(goodsDone + "/" + goodsTotal);
	}

	void OnDestroy()
	{
		if (single == this)
			single = null;
		TimeManager.scale = 1f;
	}
}
