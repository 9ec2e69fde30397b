/*
 * When the Player-tagged object enters, runs the mission check and removes this trigger.
 */
using UnityEngine;

public class CarPassCheck : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			CarParkGameRule.single.CheckMission();
			Destroy(gameObject);
		}
	}
}
