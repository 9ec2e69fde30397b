/*
 * Each frame, places a UI element at the screen point of a world object. When that point is behind
 * or too close to the camera, it uses a fallback pivot's position instead.
 */
using UnityEngine;
using ExtensityMethodLibrary;

public class WorldItemToUIPosition : MonoBehaviour {
	public Camera worldCamera;
	public Transform worldItem;
	public RectTransform targetUIItem;
	private Vector3 targetUIPosition;

	public bool setScreenViewPosition = false;
	public Vector3 screenViewPosition = Vector3.zero;
	public float minScreenPositonZ = 2f;
	public RectTransform outsideScreenTargetPivot;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		setScreenViewPosition = false;
		if (worldCamera != null && worldItem != null) {
			screenViewPosition = this.worldCamera.WorldToScreenPoint (worldItem.position);

			// z is the distance in front of the camera. Points at or below minScreenPositonZ are
			// rejected, for example anything behind the camera or nearer than 2 units.
			if (screenViewPosition.z > minScreenPositonZ) {
				setScreenViewPosition = true;
			}
		}

		if (!setScreenViewPosition && outsideScreenTargetPivot != null) {
			screenViewPosition = this.outsideScreenTargetPivot.position;
			setScreenViewPosition = true;
		}

		if (setScreenViewPosition) {
			targetUIPosition = screenViewPosition;
			// Keeps the UI element's own z and moves only x and y.
			targetUIPosition.z = targetUIItem.position.z;
			targetUIItem.position = targetUIPosition;
		}
	}
}
