using UnityEngine;

/// <summary>
/// Holds references for the loading screen animation; it has no behaviour of its own.
/// </summary>
public class LoadingAnimate : MonoBehaviour {

	public Loading loading;
	public RectTransform car;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}
}
