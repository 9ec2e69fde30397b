using UnityEngine;

/// <summary>
/// The guidance arrow over a parking lot: it rides on the anchor it is given, and hides without one.
/// </summary>
public class ParkingLotArrow : MonoBehaviour {
	public void SetAnchorPosition(Transform anchor){
		gameObject.SetActive (anchor != null);
		if (anchor == null) {
			return;
		}
		transform.SetParent (anchor, false);
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
	}
}
