using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Only stores a list of objects set in the Inspector; it has no behaviour of its own.
/// </summary>
public class MultipleSavePrefab : MonoBehaviour {

    public List<GameObject> targetObjects = new List<GameObject>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
