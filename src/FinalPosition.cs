using UnityEngine;

/// <summary>
/// Marks where flying rewards land (the HUD's money counter): FlyingMoney flies its copies here.
/// </summary>
public class FinalPosition : MonoBehaviour {
}
