using UnityEngine;

public class DelayDistroy : MonoBehaviour {

	// Use this for initialization
	public float dalaySecond=10f;
	void Start () {
		// Destroys this object dalaySecond seconds after it starts.
		Destroy(gameObject,dalaySecond);
	}
}
