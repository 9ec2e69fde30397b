using UnityEngine;

/// <summary>
/// Marks a barrier-car prefab that BarrierCarLoader may pick at random.
/// </summary>
public class RandomBarrierCar : MonoBehaviour {
}
