using UnityEngine;

/// <summary>
/// A waypoint of an AI car's road; next is the one after it (null ends the road).
/// </summary>
public class RoadPoint : MonoBehaviour {
	public RoadPoint next;
}
