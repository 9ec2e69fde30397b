/*
 * Applies a car's saved look and handling, read from the data record named by CarName, to its body
 * and wheel materials and to the car controller. Awake does one full refresh and registers for
 * three notifications named like the refresh methods. The full refresh applies the current paint,
 * wheel and stats. The two temp refreshes apply only the preview wheel or paint. Textures come
 * from Resources under "CarTex/" plus the item's resouce name.
 */
using UnityEngine;
using GameDataEditor;
using System.Collections.Generic;
public class PartyBus : MonoBehaviour {
	[SerializeField]
	GDECarData cardata;
	RCCCarControllerV2  userCar;
	public List<GameObject> lightEffect=new List<GameObject>();
	public Material  body;
	public Material  wheel;
	public GameObject[] borads;
	public GameObject[] boradHolders;
	public string CarName = "car1";
	public  Vector3  FirstPositon=new Vector3(0.21f,-0.15f,-0.13f);
	public Transform lan;
	public GameObject nowConnetBody;

	void Awake () {
		userCar = GetComponent<RCCCarControllerV2> ();
		FreashPartyBusSurface ();
		NotificationCenter.DefaultCenter.AddObserver (this, "FreashPartyBusSurface");
		NotificationCenter.DefaultCenter.AddObserver (this, "FreashPartyBusSurface_Temp_Wheel");
		NotificationCenter.DefaultCenter.AddObserver (this, "FreashPartyBusSurface_Temp_Color");
	}

	public void  FreashPartyBusSurface () {
		// The record is reloaded on every refresh, so the latest saved values are used.
		CarName.TryGetCustom (out cardata);
		if(!cardata.IsNullOrEmpty ())
		{
			FreshPaint (cardata.nowpaint);
			FreshWheel (cardata.nowwheel);
			if (userCar != null) {
				// Stats grow linearly with the upgrade level: handl 30, nowLevel 2 and handlAdd 5
				// give a steerAngle of 40, and maxspeed is built the same way.
				userCar.steerAngle = cardata.handl + cardata.nowLevel * cardata.handlAdd;
				userCar.maxspeed = cardata.speed + cardata.nowLevel * cardata.speedAdd;
			Debug.Log (userCar.name+"---->"+cardata.handl+"--->>>"+cardata.nowLevel+"--->>>"+ userCar.steerAngle);
			}
		}
	}
	public void  FreashPartyBusSurface_Temp_Wheel () {
		CarName.TryGetCustom (out cardata);
		if(!cardata.IsNullOrEmpty ())
		{
			// Only the texture changes for a preview; steering and speed stay as they were.
			FreshWheel (cardata.tempwheel);
		}
	}
	public void  FreashPartyBusSurface_Temp_Color () {
		CarName.TryGetCustom (out cardata);
		if(!cardata.IsNullOrEmpty ())
		{
			FreshPaint (cardata.temppaint);
		}
	}

	private void FreshWheel	(GDEItemData wheelData)
	{
		if (wheel != null) {
			Texture wheelTexture =Resources.Load ("CarTex/"+wheelData.resouce)as Texture;
			// The texture goes into the material's "_MainTex" slot.
			wheel.SetTexture ("_MainTex", wheelTexture);	
		} else {
			Debug.LogError("wheel material is null. Time "+Time.time,gameObject);
		}
	}

	private void FreshPaint(GDEItemData paintDat)
	{
		if (body != null) {
			Texture bodyPaintTexture =Resources.Load("CarTex/"+ paintDat.resouce)as Texture;
			body.SetTexture ("_MainTex", bodyPaintTexture);
		} else {
			Debug.LogError("Body material is null. Time "+Time.time,gameObject);
		}
	}
}
