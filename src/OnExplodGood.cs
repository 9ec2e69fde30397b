using UnityEngine;

public class OnExplodGood : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// Only logs each collision and has no other effect.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		Debug.Log("collision");
	}
	
}
