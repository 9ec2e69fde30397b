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
			// Cleared on any exit, even when another cube still overlaps.
			target=null;
		}
	}

	public Transform target;
}
