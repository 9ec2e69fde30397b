// The views of the level's goals: the bus stop a straight tile holds, and the free ride's
// checkpoint with the pop it leaves when the car drives through.
using System.Collections.Generic;
using UnityEngine;
using V = Views;

public static class LevelGoalViews
{
	/// <summary>
	/// A bus stop beside the road: the bay the bus holds still in (a park area whose
	/// BusParkMission then boards the passengers), the bay's "ParkArea" marking that the first
	/// passenger in hides, and on the pavement the passengers, each led by a police officer.
	/// </summary>
	public static void BusStop (GameObject stop)
	{
		Vector3 bay = new Vector3 (6, 0, 0);
		BusParkMission bus = LevelViews.ParkArea (stop, "Bay", bay).gameObject.AddComponent<BusParkMission> ();
		V.Child (stop, "ParkArea").transform.localPosition = bay;
		bus.list = new List<DancePeople> ();
		for (int i = 0; i < 2; i++) {
			DancePeople p = V.Add<DancePeople> (stop, "Passenger" + i);
			p.transform.localPosition = new Vector3 (11, 0, 2 * i);
			V.Add<Animator> (p.gameObject, "police");
			V.Add<Animator> (p.gameObject, "people");
			bus.list.Add (p);
		}
	}

	/// <summary>
	/// A free-ride checkpoint: a trigger wide enough for the road; the car's "ParkCube" entering it
	/// pays its reward and tells FreeModeCheckPointManager ("TriggerCheckPoint") to move on.
	/// </summary>
	[ResourcesView ("FreeModeCheckPoint")]
	static GameObject CheckPoint ()
	{
		BoxCollider box = new GameObject ("FreeModeCheckPoint").AddComponent<BoxCollider> ();
		box.isTrigger = true;
		box.size = new Vector3 (12, 4, 12);
		box.center = new Vector3 (0, 2, 0);
		GuideNodeReward reward = box.gameObject.AddComponent<GuideNodeReward> ();
		reward.EnterSendMassage = "TriggerCheckPoint";
		reward.eatEffect = Resources.Load<GameObject> ("CheckPointEffect");
		return box.gameObject;
	}

	/// <summary>
	/// The pop a checkpoint leaves; it clears itself after a second.
	/// </summary>
	[ResourcesView ("CheckPointEffect")]
	static GameObject Effect ()
	{
		GameObject go = new GameObject ("CheckPointEffect");
		go.AddComponent<DelayDistroy> ().dalaySecond = 1f;
		return go;
	}
}
