/*
 * Lets a key press mount or dismount a car: V fades in and calls DoRide, C fades in and calls
 * DoUnRide. Both enable or disable the car's VehicleController and post a notification carrying
 * this trigger under the RideCar key.
 */
using UnityEngine;
using System.Collections;

public class GoUpTriger : MonoBehaviour {
	public GameObject car;
	public bool havePeople;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown(KeyCode.V))
		{
			// The fade is given the handler's method name as a string, so renaming DoRide or
			// DoUnRide breaks the link.
			FadeEffect.DoFade(1,gameObject,"DoRide");
			MasterAudio.PlaySound("Ride");
		}
		if (Input.GetKeyDown(KeyCode.C))
		{
			FadeEffect.DoFade(1,gameObject,"DoUnRide");
			MasterAudio.PlaySound("Ride");
		}
	}
	
	
	void DoUnRide(){
		
		Hashtable hashtable=new Hashtable();
		hashtable.Add("RideCar",this);
		car.GetComponent<VehicleController>().isCanUse=false;
		
		
		NotificationCenter.DefaultCenter.PostNotification(this, "UnRideCar", hashtable);
	} 
	void DoRide(){
		
		car.GetComponent<VehicleController>().isCanUse=true;
		Hashtable hashtable=new Hashtable();
		hashtable.Add("RideCar",this);
		
		NotificationCenter.DefaultCenter.PostNotification(this, "RideCar", hashtable);
	}
	
	
	/// <summary>
	/// Any collider entering sets the flag and any one leaving clears it, even if another collider
	/// is still inside.
	/// </summary>
	void OnTriggerEnter(Collider other){
		havePeople=true;
	}
	void OnTriggerExit(Collider other){
		havePeople=false;
	}
}
