using UnityEngine;

public class PathPoint : MonoBehaviour {

	/// <summary>
	/// Points form a one-way chain. A null nextPoint ends the walk.
	/// </summary>
	public PathPoint nextPoint;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
