using UnityEngine;

/// <summary>
/// Snaps a position onto the ground of a layer mask by a vertical ray.
/// </summary>
public static class SetGroundPosition {
	public enum GroundPositionType { Down, Up, Both }

	/// <summary>
	/// The ground point straight below (Down), above (Up), or below and else above (Both) pos; pos
	/// itself when no ground is found.
	/// </summary>
	public static Vector3 GetGroundPosition(Vector3 pos, int layerMask, GroundPositionType type){
		RaycastHit hit;
		if (type != GroundPositionType.Up && Physics.Raycast (pos, -Vector3.up, out hit, Mathf.Infinity, layerMask)) {
			return hit.point;
		}
		if (type != GroundPositionType.Down && Physics.Raycast (pos, Vector3.up, out hit, Mathf.Infinity, layerMask)) {
			return hit.point;
		}
		return pos;
	}
}
