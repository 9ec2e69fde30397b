/*
 * When an object named CarMainTrigger enters, the sibling MakePositions picks a random dinosaur
 * unless hasCreate is set, then starts its AI; leaving stops it.
 */
using UnityEngine;

public class AITrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	
	public void OnTriggerEnter(Collider collider){
		if(collider.gameObject.name == "CarMainTrigger"){
			if(!GetComponent<MakePositions>().hasCreate){
				GetComponent<MakePositions>().setRandomDinosaur();
			}
			GetComponent<MakePositions>().setStartAI(true);
		}
	}
	
	public void OnTriggerExit(Collider collider){
		if(collider.gameObject.name == "CarMainTrigger"){
			GetComponent<MakePositions>().setStartAI(false);
		}
	}
}
