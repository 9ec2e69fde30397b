// The level's living world: the robbery cut-scene, the thief camera, traffic, parked cars,
// people, animals, the garage door, lamps, party lights and a belt.
using UnityEngine;
using UnityEngine.UI;
using V = Views;

public static partial class Scenes
{
	static void LevelWorld (CarParkGameRule rule)
	{
		Robbery (rule);
		CriminalCamera (rule);
		Traffic ();
		Town ();
		LevelCreatorTool ();
	}

	/// <summary>
	/// The designer's tools that the scene keeps for their editor commands: the level creator
	/// (CreatLevel keeps some of the candidate start points, puts the start at one of them and
	/// drops the rest), the screenshot helper that hides the HUD for one frame (GetScreenShot),
	/// and the lookup demo (GetComponentList).
	/// </summary>
	static void LevelCreatorTool ()
	{
		V.Add<Screenshot> (null, "Screenshot").disableGameObject.Add (GameObject.Find ("Canvas"));
		V.Add<DemoScript1> (null, "LookupDemo").targetTypeName = "Camera";
		LevelCreator tool = V.Add<LevelCreator> (null, "LevelCreator");
		tool.startpoint = V.Child (tool.gameObject, "StartPoint").transform;
		tool.missionlist = new System.Collections.Generic.List<GameObject> ();
		tool.finallist = new System.Collections.Generic.List<GameObject> ();
		for (int i = 0; i < 6; i++) {
			tool.missionlist.Add (At (V.Child (tool.gameObject, "Mission" + i), i * 10, 0, 0));
			if (i < 3)
				tool.finallist.Add (At (V.Child (tool.gameObject, "Final" + i), i * 10, 0, 50));
		}
	}

	/// <summary>
	/// The robbery that the chase levels after the first open with (the road builder's
	/// PoliceSaterAnim; the rule starts it and the thieves wait for its end): the bank's door
	/// blows, the alarm rings and its light turns red, the escorting policeman falls, two robbers
	/// run from the bank to their bikes, dressed as the first thief, and the robbery's camera flies
	/// back to the main one (CameraChange). A guard salutes (PoliceAnimatorCtrl), a police car's
	/// siren flashes (AlarmLamp).
	/// </summary>
	static void Robbery (CarParkGameRule rule)
	{
		ModeInfo mode = ModeInfo.GetSington ();
		if (mode.IsInFreeMode || mode.IsInMissionMode || Main.Sington ().nowModeLevel < 2)
			return;
		rule.roadMapCreator.PoliceSaterAnim = true;
		AnimationController anim = V.Add<AnimationController> (null, "Robbery");
		anim.time1 = 0.5f;
		anim.time2 = anim.time3 = 1f;
		anim.time4 = 1.5f;
		anim.door = At (V.Child (anim.gameObject, "BankDoor"), -16, 0, 40);
		anim.boom = V.Add<ParticleSystem> (anim.door, "Boom");
		anim.boomSoundEffect = anim.boom.gameObject.AddComponent<AudioSource> ();
		anim.warming = V.Add<AudioSource> (anim.gameObject, "Alarm");
		ChangeLight alarm = At (V.Child (anim.gameObject, "AlarmLight"), -16, 5, 40).AddComponent<ChangeLight> ();
		alarm.light = alarm.gameObject.AddComponent<LensFlare> ();
		AlarmLamp siren = At (V.Child (anim.gameObject, "PoliceCarSiren"), -8, 1.5f, 28).AddComponent<AlarmLamp> ();
		siren.light = siren.gameObject.AddComponent<LensFlare> ();
		anim.obCamera = At (V.Add<Camera> (anim.gameObject, "RobberyCamera").gameObject, -4, 4, 28);
		anim.obCamera.transform.LookAt (anim.door.transform);
		anim.police = Walker (anim.gameObject, "Police", "mesh_cap", 2, new Vector3 (-10, 0, 30), new Vector3 (-15, 0, 38));
		anim.robbot = new PathPointController[2];
		anim.robbertCharacter = new GameObject[2];
		anim.moto = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			anim.robbot [i] = Walker (anim.gameObject, "Robber" + i, "mesh_hair", 8, new Vector3 (-16, 0, 40 + i * 3), new Vector3 (-4, 0, 40 + i * 3));
			anim.robbertCharacter [i] = anim.robbot [i].gameObject;
			anim.moto [i] = At (V.Child (anim.gameObject, "Bike" + i), -3, 0, 40 + i * 3);
		}
		GameObject guard = At (V.Child (anim.gameObject, "Guard"), -12, 0, 46);
		guard.AddComponent<Animator> ();
		guard.AddComponent<PoliceAnimatorCtrl> ().clipName = "Salute";
	}

	static GameObject At (GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>
	/// A person of the robbery who walks its path points (PathPointController) once started.
	/// </summary>
	static PathPointController Walker (GameObject parent, string name, string look, float speed, params Vector3[] path)
	{
		GameObject go = At (V.Child (parent, name), path [0].x, 0, path [0].z);
		go.AddComponent<Animator> ();
		go.AddComponent<CharacterController> ();
		LevelWorldViews.Person (go, look, name.StartsWith ("Police") ? "Police" : "Robber");
		PathPointController walker = go.AddComponent<PathPointController> ();
		walker.speed = speed;
		for (int i = path.Length - 1; i >= 0; i--) {
			PathPoint point = At (V.Child (parent, name + "Point" + i), path [i].x, 0, path [i].z).AddComponent<PathPoint> ();
			point.nextPoint = walker.startpoint;
			walker.startpoint = point;
		}
		return walker;
	}

	/// <summary>
	/// The camera that follows a turn-back thief while it looks back (CriminalCameraTrack, handed to
	/// the thieves by the rule), and its view in the HUD that slides from the thief's place on the
	/// screen to its corner.
	/// </summary>
	static void CriminalCamera (CarParkGameRule rule)
	{
		CriminalCameraTrack track = V.Add<CriminalCameraTrack> (null, "CriminalCamera");
		track.worldCamera = rule.followCamera.GetComponent<Camera> ();
		track.cameraRoot = V.Child (track.gameObject, "CameraRoot").transform;
		track.criminalCamera = V.Add<Camera> (track.cameraRoot.gameObject, "Camera");
		track.criminalCamera.transform.localPosition = new Vector3 (0, 2, 6);
		track.criminalCamera.transform.localEulerAngles = new Vector3 (10, 180, 0);
		GameObject canvas = GameObject.Find ("Canvas");
		track.viewRectItem = V.Add<Image> (canvas, "CriminalView").rectTransform;
		track.viewRoot = track.viewRectItem.gameObject;
		track.viewRoot.SetActive (false);
		track.showStartPivot = (RectTransform)new GameObject ("CriminalViewStart", typeof (RectTransform)).transform;
		track.showTargetPivot = (RectTransform)new GameObject ("CriminalViewCorner", typeof (RectTransform)).transform;
		track.showStartPivot.SetParent (canvas.transform, false);
		track.showTargetPivot.SetParent (canvas.transform, false);
		track.showTargetPivot.localPosition = new Vector3 (1040, 520, 0);
		track.showStartPivot.localScale = Vector3.one * 0.2f;
	}

	/// <summary>
	/// Traffic beside the road: NPC cars drive the lanes round a block (splines); at its north-west
	/// corner each picks the whole block or the short cut across it (TrafficCrossPointInfo), and
	/// they brake for what stands in front on the "Barrier" or "Car" layer: a car ahead, a parked
	/// car, the player's car. On the road's other side an AI car drives its loop of road points.
	/// </summary>
	static void Traffic ()
	{
		GameObject go = new GameObject ("Traffic");
		CurvySpline lane = Lane (go, "Lane", 20, 20, 55, 20, 55, 110, 20, 110);
		CurvySpline cut = Lane (go, "ShortCut", 20, 65, 55, 65);
		lane.ControlPoints [3].gameObject.AddComponent<TrafficCrossPointInfo> ().nextPoints.AddRange (new[] { lane.ControlPoints [0], cut.ControlPoints [0] });
		cut.ControlPoints [1].gameObject.AddComponent<TrafficCrossPointInfo> ().nextPoints.Add (lane.ControlPoints [2]);
		for (int i = 0; i < 2; i++) {
			NpcCar car = V.Add<NpcCar> (go, "NpcCar" + i);
			car.transform.position = lane.ControlPoints [i * 2].transform.position;
			car.target = lane.ControlPoints [i * 2 + 1];
			car.transform.LookAt (car.target.transform);
			car.state = NpcCar.NpcCarState.run;
			car.ray = V.Child (car.gameObject, "Ray").transform;
			car.ray.localPosition = new Vector3 (0, 0.8f, 2.4f);
			car.rayDistance = 6f;
			car.wheels = new[] { V.Child (car.gameObject, "FrontWheels").transform, V.Child (car.gameObject, "BackWheels").transform };
			car.groundLayer = LayerMask.GetMask ("Ground");
			car.barrierLayer = LayerMask.GetMask ("Barrier", "Car");
			Body (car.gameObject);
		}

		AICar ai = V.Add<AICar> (go, "AICar");
		Body (ai.gameObject).constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
		float[] x = { -25, -25, -55, -55 }, z = { 70, 130, 130, 70 };
		RoadPoint first = null, last = null;
		for (int i = 0; i < 4; i++) {
			RoadPoint point = At (V.Child (go, "RoadPoint" + i), x [i], 0, z [i]).AddComponent<RoadPoint> ();
			if (last != null)
				last.next = point;
			else
				first = point;
			last = point;
		}
		last.next = first;
		ai.transform.position = first.transform.position;
		ai.point = first.next;
		ai.transform.LookAt (ai.point.transform);
	}

	static CurvySpline Lane (GameObject parent, string name, params float[] xz)
	{
		CurvySpline spline = V.Add<CurvySpline> (parent, name);
		for (int i = 0; i < xz.Length; i += 2)
			spline.Add ().transform.position = new Vector3 (xz [i], 0, xz [i + 1]);
		return spline;
	}

	/// <summary>
	/// A driven car's body on the "Barrier" layer: its rigidbody and box.
	/// </summary>
	static Rigidbody Body (GameObject go)
	{
		go.layer = LayerMask.NameToLayer ("Barrier");
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = new Vector3 (2, 1.5f, 4.5f);
		box.center = new Vector3 (0, 0.75f, 0);
		return go.AddComponent<Rigidbody> ();
	}

	/// <summary>
	/// The town: parked cars of a random kind at the roadside points (BarrierCarRandomCreatorPoint
	/// places one on the ground and goes), passers-by and a policeman of random looks
	/// (CharacterRandom), an animal zone that fills with random animals when the car first enters it
	/// (AITrigger, MakePositions) and wakes them while it is inside, the garage behind the start
	/// whose door rolls up for the car (DoorTrigger) and flashes (ColorDoor) under its pulsing sign
	/// (Pai), street lamps lit while seen (LampCull), a party light (LightChange) and a belt.
	/// </summary>
	static void Town ()
	{
		GameObject go = new GameObject ("Town");
		BarrierCarLoader cars = go.AddComponent<BarrierCarLoader> ();
		cars.barrierCarPrefabs.Add (Resources.Load<RandomBarrierCar> ("BarrierCar/Sedan"));
		cars.barrierCarPrefabs.Add (Resources.Load<RandomBarrierCar> ("BarrierCar/Van"));
		CharacterLoader people = go.AddComponent<CharacterLoader> ();
		people.peoplePrefabList.Add (Resources.Load<GameObject> ("People/Man"));
		people.peoplePrefabList.Add (Resources.Load<GameObject> ("People/Woman"));
		people.policePrefabList.Add (Resources.Load<GameObject> ("People/Police"));
		for (int i = 0; i < 3; i++) {
			BarrierCarRandomCreatorPoint point = At (V.Child (go, "ParkedCar" + i), i == 1 ? -8 : 8, 3, 150 + i * 70).AddComponent<BarrierCarRandomCreatorPoint> ();
			point.barrierCarLoader = cars;
			point.groundLayer = LayerMask.GetMask ("Ground");
			CharacterRandom person = At (V.Child (go, i < 2 ? "Passerby" + i : "Policeman"), i == 1 ? -6 : 6, 0, 60 + i * 60).AddComponent<CharacterRandom> ();
			person.characterLoader = people;
			person.isPolice = i == 2;
		}

		MakePositions zone = At (V.Child (go, "AnimalZone"), -30, 0, 300).AddComponent<MakePositions> ();
		BoxCollider area = zone.gameObject.AddComponent<BoxCollider> ();
		area.isTrigger = true;
		area.size = new Vector3 (70, 10, 60);
		zone.gameObject.AddComponent<AITrigger> ();
		zone.dinosaurPrefabs.Add (Resources.Load<GameObject> ("Animal/Deer"));
		zone.dinosaurPrefabs.Add (Resources.Load<GameObject> ("Animal/Boar"));
		for (int i = 0; i < 3; i++)
			zone.positions.Add (At (V.Child (zone.gameObject, "Place" + i), -6 - i * 20, 0, 290 + i * 10).transform);

		GameObject garage = At (V.Child (go, "Garage"), 0, 0, -14);
		BoxCollider gate = At (V.Child (garage, "Gate"), 0, 0, -9).AddComponent<BoxCollider> ();
		gate.isTrigger = true;
		gate.size = new Vector3 (6, 3, 4);
		gate.center = new Vector3 (0, 1.5f, 0);
		DoorTrigger door = gate.gameObject.AddComponent<DoorTrigger> ();
		door.targetLayerName = "Car";
		milaTor.Widget.UITween roll = V.Add<MeshRenderer> (garage, "Door").gameObject.AddComponent<milaTor.Widget.UITween> ();
		roll.GetComponent<Renderer> ().sharedMaterial = new Material { name = "GarageDoor" };
		roll.gameObject.AddComponent<ColorDoor> ();
		roll.isTransfromPosition = true;
		roll.showTargetPosition = new Vector3 (0, 3, 0);
		door.openDoorTweens = door.closeDoorTweens = new[] { roll };
		GameObject sign = At (V.Child (garage, "Sign"), 0, 4, -14);
		sign.AddComponent<MeshRenderer> ().sharedMaterial = new Material { name = "Sign" };
		sign.AddComponent<Pai> ();

		for (int i = 0; i < 2; i++) {
			LampCull lamp = At (V.Add<MeshRenderer> (go, "Lamp" + i).gameObject, 6, 0, 30 - i * 90).AddComponent<LampCull> ();
			lamp.light = V.Add<Projector> (lamp.gameObject, "Light");
		}
		At (V.Add<Light> (go, "PartyLight").gameObject, 10, 6, -10).AddComponent<LightChange> ();
		BeltMover belt = At (V.Add<MeshRenderer> (go, "Belt").gameObject, -10, 0, -10).AddComponent<BeltMover> ();
		belt.beltMaterial = belt.GetComponent<Renderer> ().sharedMaterial = new Material { name = "Belt" };
		BeltMover.BeltWheel wheels = new BeltMover.BeltWheel { wheelRadiu = 0.5f };
		for (int i = 0; i < 2; i++)
			wheels.wheels.Add (At (V.Child (belt.gameObject, "Wheel" + i), -10, 0.5f, -13 + i * 6).transform);
		belt.beltWheels.Add (wheels);
		belt.FreshSpeed (2f);
	}
}
