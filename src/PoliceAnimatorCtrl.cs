/*
 * Plays the Animator state named clipName once, at Start.
 */
using UnityEngine;

public class PoliceAnimatorCtrl : MonoBehaviour {

	public string clipName;  

	void Start () 
	{
		GetComponent<Animator>().Play(clipName);	
	}
}
