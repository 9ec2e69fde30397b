using UnityEngine;

/// <summary>
/// Marks the parking lot of a start or end map tile; RoadMapCreator keeps the level's start and
/// final lot through it.
/// </summary>
public class ParkingLotControl : MonoBehaviour {
}
