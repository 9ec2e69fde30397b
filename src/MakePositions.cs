using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An animal zone: the first time the player's car enters (AITrigger) it places a random animal
/// prefab at each of its positions, wandering among them; their AI runs only while the car is in
/// the zone.
/// </summary>
public class MakePositions : MonoBehaviour {
	public List<Transform> positions = new List<Transform>();
	public List<GameObject> dinosaurPrefabs = new List<GameObject>();
	public List<AiBase> dinosaurs = new List<AiBase>();
	public bool hasCreate;

	public void setRandomDinosaur(){
		hasCreate = true;
		if (dinosaurPrefabs.Count == 0) {
			return;
		}
		for (int i = 0; i < positions.Count; i++) {
			GameObject prefab = dinosaurPrefabs [Random.Range (0, dinosaurPrefabs.Count)];
			GameObject dinosaur = Instantiate (prefab, positions [i].position, positions [i].rotation);
			dinosaur.transform.parent = transform;
			AiBase ai = dinosaur.GetComponent<AiBase> ();
			if (ai != null) {
				ai.wantPositions = new List<Transform> (positions);
				ai.aiOnGround ();
				dinosaurs.Add (ai);
			}
		}
	}

	public void setStartAI(bool start){
		for (int i = 0; i < dinosaurs.Count; i++) {
			if (dinosaurs [i] != null) {
				dinosaurs [i].isStartAI = start;
			}
		}
	}
}
