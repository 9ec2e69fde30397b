using UnityEngine;

public class BusRoadInfo : MonoBehaviour {

	/// <summary>
	/// Points the passengers walk along.
	/// </summary>
	public Transform[] list;
	// Use this for initialization
	void Start () 
	{
	
	}
}
