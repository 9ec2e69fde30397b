using UnityEngine;

/// <summary>
/// A thief's marker on the minimap: the marker object shows while this component is enabled.
/// </summary>
public class MiniMapPoint : MonoBehaviour {
	public GameObject marker;

	void OnEnable(){
		if (marker != null) {
			marker.SetActive (true);
		}
	}

	void OnDisable(){
		if (marker != null) {
			marker.SetActive (false);
		}
	}
}
