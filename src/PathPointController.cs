/*
 * Walks a CharacterController along a chain of PathPoint nodes linked by nextPoint. Inti must be
 * called first: it snaps to startpoint and sets isPlay, and Update then advances until the chain
 * ends.
 */
using UnityEngine;


public class PathPointController : MonoBehaviour {

	public PathPoint startpoint;
	public PathPoint nowPoint;
	public bool isPlay;
	bool isCharacter;
	CharacterController role;
	public float minDistance = 0.2f;
	public float speed = 1;

	void Update(){
		if(isPlay){
			DetDistance();
			Walk();
		}
	}

	public void Inti(){
		if(gameObject.GetComponent<CharacterController>()){
			role = gameObject.GetComponent<CharacterController>();
			isCharacter = true;
		}
		else{
			isCharacter = false;
		}
		isPlay = true;
		transform.position = startpoint.gameObject.transform.position;
		transform.LookAt(startpoint.gameObject.transform);
		nowPoint = startpoint;
	}

	void DetDistance(){
		// Distance is measured on the horizontal plane at this object's height, so height offsets
		// don't block arrival.
		Vector3 nowPos = new Vector3(nowPoint.transform.position.x,transform.position.y,nowPoint.transform.position.z);
		if(Vector3.Distance(nowPos,transform.position) < minDistance){
			nowPoint = nowPoint.nextPoint;
			if(nowPoint == null){
				isPlay = false;
			}
		}

	}
	void Walk(){
		// nowPoint can be null if DetDistance reached the end this frame; objects without a
		// CharacterController never move.
		if(isCharacter && nowPoint!=null){
			role.SimpleMove(Vector3.Normalize(nowPoint.transform.position - transform.position)*speed);
			transform.LookAt(new Vector3(nowPoint.transform.position.x,transform.position.y,nowPoint.transform.position.z));
		}
	}
}
