using UnityEngine;

public class ParkTriger : MonoBehaviour {

	public int hitCount =0;

	/// <summary>
	/// Counts overlapping "ParkCube" colliders; the name must match exactly.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "ParkCube") {
			hitCount++;
			target=other.transform;
		}
	}
	void OnTriggerExit (Collider other) {
		if (other.gameObject.name == "ParkCube") {
			hitCount--;
			// Cleared when the last cube leaves, so target is set while any cube overlaps.
			if (hitCount == 0)
				target=null;
		}
	}

	public Transform target;
}
