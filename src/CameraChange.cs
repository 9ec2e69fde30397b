/*
 * While ismoving is set, this object's position and rotation ease toward the main camera each
 * frame; within 0.1 units it stops and hides itself.
 */
using UnityEngine;

public class CameraChange : MonoBehaviour {

	public GameObject mainCamera;

	public bool ismoving;
	public float speed = 10f;

	void Awake(){
		mainCamera = Camera.main.gameObject;
		ismoving = false;
	}
	

	void Update () {

		if(ismoving){
			transform.position = Vector3.Lerp(transform.position,mainCamera.transform.position,speed*Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation,mainCamera.transform.rotation,speed*Time.deltaTime);
			if(Vector3.Distance(transform.position,mainCamera.transform.position) < 0.1f){
				ismoving = false;
				gameObject.SetActive(false);
			}
		}
	}
}
