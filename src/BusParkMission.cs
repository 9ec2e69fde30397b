/*
 * Runs passengers boarding a bus once it parks. Shortly after start it posts "GoodAdd". ParkOK
 * records the park spot's waypoint list and shrinks this object to zero scale. It then calls
 * WalkToTarget on the first passenger with false at 0.6 s and with true at 1.5 s, and after that
 * sends each next passenger every 2 s. The completion check in Update runs only after ParkOK sets
 * detect. TransformInfo saves and restores a transform's position and Euler rotation.
 */
using System.Collections.Generic;
using UnityEngine;
using milaTor.Widget;
using DG.Tweening;

[System.Serializable]
public class  TransformInfo
{
	public Vector3 position, rotation;

	public void SaveInfo(Transform targetTransform)
	{
		position = targetTransform.position;
		rotation = targetTransform.transform.rotation.eulerAngles;
	}

	public void LoadInfo(Transform targetTransform)
	{
		targetTransform.position = position;
		targetTransform.transform.rotation = Quaternion.Euler (rotation);
	}
}

public class BusParkMission : MonoBehaviour
{
	public List<DancePeople> list;
	public BusRoadInfo info;


	int nowindex;

	void Start()
	{
		Invoke ("Init" , 0.1f);
	}

	void Init()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, "GoodAdd");
	}
	bool detect;
	void ParkOK( GameObject parkCube )
	{
		detect = true;
		info = parkCube.GetComponent<BusRoadInfo> ();
		DOVirtual.DelayedCall (0.6f, delegate 
		{
			SetGetReady ();
		});
		Invoke ("Over" , 1.5f);
		transform.localScale = Vector3.zero;
	}
	void Over()
	{
		list[0].WalkToTarget(info.list, true);
		Invoke ("NextPeople", 2f);
	}

	void SetGetReady()
	{
		list[0].WalkToTarget(info.list, false);
	}
	void NextPeople()
	{
		// Scheduling stops once the index passes the last passenger; index 0 is handled by Over.
		nowindex++;
		if (nowindex < list.Count) {
			list [nowindex].WalkToTarget (info.list , true);
			Invoke ("NextPeople", 2f);
		}
	}
	/// <summary>
	/// After parking, waits until every passenger is in (hidden), then removes itself and posts
	/// "BusPeopleGoInOver".
	/// </summary>
	void Update()
	{
		if (!detect)
			return;
		for (int i = 0; i < list.Count; i++) {
			if (list [i].people.gameObject.activeSelf) {
				return;
			}
		}
		Destroy (gameObject);
		UITween.HideTween ("OpenBusDoor", true);
		NotificationCenter.DefaultCenter.PostNotification (this, "BusPeopleGoInOver");

	}
}
