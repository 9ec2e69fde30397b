/*
 * Advances the road point index of any Thief-tagged robber entering this trigger.
 */
using UnityEngine;

public class ThiefRoadPoint : MonoBehaviour {
	public int index;	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Thief")
		{
			other.gameObject.GetComponent<normalRobberMove>().RoadPointsIndex ++;
		}
	}
}
