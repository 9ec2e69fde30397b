/*
 * Prefab source for RoadMapCreator: the road tiles, and the start and end tiles.
 */
using UnityEngine;

public class RoadMapLoader : MonoBehaviour {

	
	public GameObject[] maps;
	public GameObject startMap;
	public GameObject endMap;
}
