// The thieves' prefabs that the level scene points at, kept as views so that they are assets:
// the thief road "ThiefRoad" the road builder lays out, the robbers CriminalPrefabLoader swaps in
// ("Robber/Normal", "Robber/Bomber", "Robber/TurnBack"), the bomb and the head marker.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using V = Views;

public static class LevelThiefViews
{
	static readonly Type[] kinds = { typeof (normalRobberMove), typeof (BomberRobberMove), typeof (TurnBackRobberMove) };

	/// <summary>
	/// The road the thieves flee along: a spline beside the course (up the Z axis, round the corner,
	/// along X), ending at the "ThiefCheck" where a thief gets away (its camera shows it). On it
	/// three bikes, a normal robber, a bomber and a turn-back robber, each waiting at its place (in
	/// the order they come out, each beyond where the one before is caught) until the car comes near;
	/// at the level's start they are swapped for the loader's prefabs.
	/// </summary>
	[ResourcesView ("ThiefRoad")]
	static GameObject ThiefRoad ()
	{
		ThiefRoadContorller road = new GameObject ("ThiefRoad").AddComponent<ThiefRoadContorller> ();
		road.Robbers = new List<normalRobberMove> ();
		road.CarChecks = new List<GameObject> ();
		CurvySpline spline = V.Add<CurvySpline> (road.gameObject, "Road");
		float[,] points = { { 0, 40 }, { 0, 100 }, { 0, 160 }, { 0, 260 }, { 0, 370 }, { 20, 390 }, { 130, 390 }, { 230, 390 } };
		for (int i = 0; i < points.GetLength (0); i++)
			spline.Add ().transform.position = new Vector3 (points [i, 0], 0, points [i, 1]);
		List<CurvySplineSegment> cps = spline.ControlPoints;
		CurvySplineSegment end = cps [cps.Count - 1];
		end.gameObject.AddComponent<TrafficCrossPointInfo> ().nextPoints.Add (end);

		BoxCollider check = V.Add<BoxCollider> (road.gameObject, "ThiefCheck");
		check.isTrigger = true;
		check.size = new Vector3 (10, 4, 10);
		check.transform.position = end.transform.position;
		ThiefCameraCheck camera = check.gameObject.AddComponent<ThiefCameraCheck> ();
		camera.ThiefCamera = V.Add<Camera> (check.gameObject, "ThiefCamera").gameObject;
		camera.ThiefCamera.transform.localPosition = new Vector3 (0, 6, -15);

		road.useRandomItemFromLoader = true;
		road.criminalPrefabLoader = road.gameObject.AddComponent<CriminalPrefabLoader> ();
		road.criminalPrefabLoader.normalRobberPrefabs.freePrefabList.Add (Resources.Load<normalRobberMove> ("Robber/Normal"));
		road.criminalPrefabLoader.bomberRobberPrefabs.freePrefabList.Add (Resources.Load<BomberRobberMove> ("Robber/Bomber"));
		road.criminalPrefabLoader.turnBackRobberPrefabs.freePrefabList.Add (Resources.Load<TurnBackRobberMove> ("Robber/TurnBack"));

		int[] at = { 0, 3, 5 };
		for (int i = 0; i < kinds.Length; i++) {
			NpcCar moto = V.Add<NpcCar> (road.gameObject, "Moto" + i);
			moto.transform.position = cps [at [i]].transform.position;
			moto.target = cps [at [i] + 1];
			moto.transform.LookAt (moto.target.transform);
			moto.state = NpcCar.NpcCarState.pause;
			moto.ray = V.Child (moto.gameObject, "Ray").transform;
			moto.ray.localPosition = new Vector3 (0, 0.5f, 1.2f);
			moto.wheels = new Transform[0];
			moto.groundLayer = LayerMask.GetMask ("Ground");
			moto.barrierLayer = LayerMask.GetMask ("Barrier");
			moto.gameObject.AddComponent<Rigidbody> ();
			BoxCollider body = moto.gameObject.AddComponent<BoxCollider> ();
			body.size = new Vector3 (0.8f, 1.2f, 2);
			body.center = new Vector3 (0, 0.7f, 0);
			road.Robbers.Add (Robber (V.Child (moto.gameObject, "RobberPosition"), kinds [i]));
		}
		return road.gameObject;
	}

	[ResourcesView ("Robber/Normal"), ResourcesView ("Robber/Bomber"), ResourcesView ("Robber/TurnBack")]
	static GameObject RobberPrefab (string path)
	{
		return Robber (null, kinds [path.EndsWith ("Bomber") ? 1 : path.EndsWith ("TurnBack") ? 2 : 0]).gameObject;
	}

	/// <summary>
	/// A robber on its bike's seat: its animator and character controller (tagged "Thief"), its
	/// look (a mask, a cap or hair), the "CarCheck" sphere that sets it off when the car comes near
	/// (its own kinematic body, so that what it touches is told to it, not to the bike or robber),
	/// the point it jumps to when caught, its minimap marker; a bomber's bomb and countdown, a
	/// turn-back robber's head marker, the points it looks back at, and how near the car must be
	/// for it to look back (warning) and to speed off (danger).
	/// </summary>
	static normalRobberMove Robber (GameObject seat, Type kind)
	{
		GameObject go = V.Child (seat, "Robber");
		go.tag = "Thief";
		go.transform.localPosition = new Vector3 (0, 1.2f, 0);
		go.AddComponent<Animator> ();
		go.AddComponent<CharacterController> ();
		LevelWorldViews.Person (go, kind == kinds [0] ? "mesh_mask" : kind == kinds [1] ? "mesh_cap" : "mesh_hair", "Thief");
		normalRobberMove robber = (normalRobberMove)go.AddComponent (kind);
		SphereCollider check = V.Add<SphereCollider> (go, "CarCheck");
		check.isTrigger = true;
		check.radius = 20f;
		check.gameObject.AddComponent<Rigidbody> ().isKinematic = true;
		check.gameObject.AddComponent<carchek> ().move = robber;
		robber.targetPosition = V.Child (go, "TargetPosition").transform;
		robber.targetPosition.localPosition = new Vector3 (3, 0, 0);
		go.AddComponent<MiniMapPoint> ().marker = V.Child (go, "MapMarker");
		Transform head = V.Child (go, "Head").transform;
		head.localPosition = new Vector3 (0, 1.5f, 0);
		BomberRobberMove bomber = robber as BomberRobberMove;
		if (bomber != null) {
			bomber.cdPosition = head;
			bomber.headInfoPrefab = Resources.Load<CriminalHeadInfo> ("Robber/HeadInfo");
			bomber.bombCreatePivot = V.Child (go, "BombPivot").transform;
			bomber.bombPrefab = Resources.Load<Bomb> ("Robber/Bomb");
			bomber.bombTimeInterval = bomber.bombTimeLeft = 4f;
		}
		TurnBackRobberMove turn = robber as TurnBackRobberMove;
		if (turn != null) {
			turn.cdPosition = head;
			turn.headInfoPrefab = Resources.Load<CriminalHeadInfo> ("Robber/HeadInfo");
			foreach (string side in new[] { "LookLeft", "LookRight" })
				turn.headTargets.Add (V.Child (go, side).transform);
			turn.warningDistance = 20f;
			turn.dangeDisance = 10f;
			turn.normalRunDuration = 2f;
		}
		return robber;
	}

	/// <summary>
	/// The bomb a bomber drops: a trigger that goes off when the car touches it; its blast clears
	/// (DelayDistroy) two seconds after it shows.
	/// </summary>
	[ResourcesView ("Robber/Bomb")]
	static GameObject Bomb ()
	{
		Bomb bomb = new GameObject ("Bomb").AddComponent<Bomb> ();
		bomb.bombRigidBody = bomb.gameObject.AddComponent<Rigidbody> ();
		SphereCollider trigger = bomb.gameObject.AddComponent<SphereCollider> ();
		trigger.isTrigger = true;
		trigger.radius = 1.5f;
		bomb.ItemRoot = V.Child (bomb.gameObject, "Item");
		bomb.effect = V.Child (bomb.gameObject, "Effect");
		bomb.effect.AddComponent<DelayDistroy> ().dalaySecond = 2f;
		bomb.effect.SetActive (false);
		bomb.borningSound = V.Add<AudioSource> (bomb.gameObject, "BorningSound");
		bomb.explosionSound = V.Add<AudioSource> (bomb.effect, "ExplosionSound");
		return bomb.gameObject;
	}

	/// <summary>
	/// The marker over a bomber or a turn-back robber: its time left, and the warning and danger
	/// signs with their fills.
	/// </summary>
	[ResourcesView ("Robber/HeadInfo")]
	static GameObject HeadInfo ()
	{
		CriminalHeadInfo info = new GameObject ("HeadInfo").AddComponent<CriminalHeadInfo> ();
		info.itemInfoRoot = V.Add<Image> (info.gameObject, "Info").rectTransform;
		info.timeInfoFormat = "0";
		info.timeLeftText = V.Text (info.itemInfoRoot.gameObject, "TimeLeft");
		info.InwarningInfoRoot = V.Child (info.itemInfoRoot.gameObject, "Warning");
		info.warningFillImage = V.Add<Image> (info.InwarningInfoRoot, "Fill");
		info.warningTweens = new[] { V.ScaleTween (info.InwarningInfoRoot, "InfoWarning") };
		info.InDangeInfoRoot = V.Child (info.itemInfoRoot.gameObject, "Danger");
		info.dangerFillImage = V.Add<Image> (info.InDangeInfoRoot, "Fill");
		info.dangerTweens = new[] { V.ScaleTween (info.InDangeInfoRoot, "InfoDanger") };
		return info.gameObject;
	}
}
