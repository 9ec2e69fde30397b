/*
 * Editor tool, run from the context menu, that thins a level layout at random. It takes number
 * random mission objects and one final object out of their lists, places startpoint 2.5 units
 * above a random mission still in the list, then destroys every object still listed, so the ones
 * taken out are the ones kept. For example, with ten missions and number at 4, four missions
 * survive and six are destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
public class LevelCreator : MonoBehaviour {
	public List<GameObject> missionlist;
	public List<GameObject> finallist;
	public Transform startpoint;
	public int number=4;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	[ContextMenu("CreatLevel")]
	void CreartLevel(){
		for(int i=0;i<number;i++){
			// Removal fails when the list runs empty, so missionlist needs more than number
			// entries for the start pick that follows.
			missionlist.RemoveAt(Random.Range(0,missionlist.Count));
		}
		int startIndex = Random.Range(0,missionlist.Count);
		// The position and rotation are copied before that mission is destroyed below.
		startpoint.position = missionlist[startIndex].transform.position;
		startpoint.rotation = missionlist[startIndex].transform.rotation;
		finallist.RemoveAt(Random.Range(0,finallist.Count));
		startpoint.Translate(0,2.5f,0);
		foreach(GameObject g in missionlist){
			DestroyImmediate(g);
		}
		foreach(GameObject g in finallist){
			DestroyImmediate(g);
		}
	}
}
