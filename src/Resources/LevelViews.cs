// The views of the level: what it loads by path (the park bar "ParkInfo", the road builder's
// rotation tables "RoadMapData/…", the mission nodes "MissionNode/…"), and the prefabs that the
// level scene points at, kept as views so that they are assets: the road tiles "RoadMap/…" and
// the park areas they and the scene share.
using UnityEngine;
using UnityEngine.UI;
using V = Views;

public static class LevelViews
{
	/// <summary>
	/// The bar a park area fills while the car holds still in it.
	/// </summary>
	[ResourcesView ("ParkInfo")]
	static GameObject ParkInfo ()
	{
		ParkInfo info = new GameObject ("ParkInfo").AddComponent<ParkInfo> ();
		info.bar = V.Add<Image> (info.gameObject, "Bar");
		info.bar.type = Image.Type.Filled;
		info.bar.fillAmount = 0f;
		return info.gameObject;
	}

	/// <summary>
	/// The rotation tables of the road builder's CreatMap: for each heading a tile is entered with,
	/// the Y angles it may take and the heading it leaves with. A straight tile keeps the heading; a
	/// corner, laid from its south edge to its east edge at 0°, turns right at the heading's angle or
	/// left at 90° more.
	/// </summary>
	[ResourcesView ("RoadMapData/0Road"), ResourcesView ("RoadMapData/90Road")]
	static GameObject RoadMapData (string path)
	{
		Map map = new GameObject ().AddComponent<Map> ();
		map.is90 = path.EndsWith ("90Road");
		// Clockwise from +Y, so heading i has the angle i × 90.
		Vector2[] dirs = { new Vector2 (0, 1), new Vector2 (1, 0), new Vector2 (0, -1), new Vector2 (-1, 0) };
		map.mapDatas = new MapData[4];
		for (int i = 0; i < 4; i++)
			map.mapDatas [i] = new MapData {
				inMap = dirs [i],
				outRotate = map.is90 ? new[] { i * 90f, i * 90f + 90f } : new[] { i * 90f },
				outMap = map.is90 ? new[] { dirs [(i + 1) % 4], dirs [(i + 3) % 4] } : new[] { dirs [i] }
			};
		return map.gameObject;
	}

	/// <summary>
	/// The steps that MissionHandle rebuilds from its saved list (loadPath + the node's name).
	/// </summary>
	[ResourcesView ("MissionNode/CatchThieves"), ResourcesView ("MissionNode/ParkCar")]
	static GameObject MissionNode (string path)
	{
		MissionNode node = new GameObject ().AddComponent<MissionNode> ();
		node.nodeName = path.Substring ("MissionNode/".Length);
		return node.gameObject;
	}

	/// <summary>
	/// A tile of the course, 130 units a side: its ground on the "Ground" layer (the robbers' bikes
	/// ride on it); a straight tile has a bus stop with its park area beside the road, the start and
	/// end tiles their parking lot. A corner counts as medium, the rest as easy.
	/// </summary>
	[ResourcesView ("RoadMap/Straight"), ResourcesView ("RoadMap/Turn"), ResourcesView ("RoadMap/Start"), ResourcesView ("RoadMap/End")]
	static GameObject Tile (string path)
	{
		string kind = path.Substring ("RoadMap/".Length);
		Map map = new GameObject (kind).AddComponent<Map> ();
		map.is90 = map.medium = kind == "Turn";
		map.easy = !map.is90;
		BoxCollider ground = V.Add<BoxCollider> (map.gameObject, "Ground");
		ground.gameObject.layer = LayerMask.NameToLayer ("Ground");
		ground.size = new Vector3 (130, 1, 130);
		ground.center = new Vector3 (0, -0.5f, 0);
		if (kind == "Straight") {
			map.busStop = V.Child (map.gameObject, "BusStop").transform;
			LevelGoalViews.BusStop (map.busStop.gameObject);
		} else if (!map.is90)
			V.Add<ParkingLotControl> (map.gameObject, "ParkingLot");
		return map.gameObject;
	}

	/// <summary>
	/// A park area: the centre the car's "ParkCube" must sit in and the four side lines it must not
	/// touch, all triggers; room for a car with a metre or two to spare.
	/// </summary>
	public static ParkArea ParkArea (GameObject parent, string name, Vector3 position)
	{
		ParkArea area = V.Add<ParkArea> (parent, name);
		area.transform.localPosition = position;
		area.center = Trigger (area.gameObject, "Center", Vector3.zero, new Vector3 (6, 2, 10));
		area.Sides = new ParkTriger[4];
		for (int i = 0; i < 4; i++) {
			float s = i % 2 == 0 ? 1f : -1f;
			area.Sides [i] = i < 2 ? Trigger (area.gameObject, "Side" + i, new Vector3 (3.2f * s, 0, 0), new Vector3 (0.2f, 2, 10))
				: Trigger (area.gameObject, "Side" + i, new Vector3 (0, 0, 5.2f * s), new Vector3 (6, 2, 0.2f));
		}
		return area;
	}

	static ParkTriger Trigger (GameObject parent, string name, Vector3 position, Vector3 size)
	{
		BoxCollider box = V.Add<BoxCollider> (parent, name);
		box.isTrigger = true;
		box.size = size;
		box.center = new Vector3 (0, 1, 0);
		box.transform.localPosition = position;
		return box.gameObject.AddComponent<ParkTriger> ();
	}
}
