/*
 * Keeps a single checkpoint object on the listed point nearest the player car, searched again
 * every frame. A "TriggerCheckPoint" notification records that point in a short conflict list,
 * destroys the checkpoint and counts the trigger. While the nearest point is still in that list,
 * no checkpoint is created. The list keeps at most checkConflictCount points, dropping the oldest
 * first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class FreeModeCheckPointManager : MonoBehaviour {

	public static FreeModeCheckPointManager single=null;

	public Transform player;

	public int triggerInCount;

	public GameObject freeModeCheckPointPrefab;

	public Transform pointPositionParent;
	public List<Transform> allPointList=new List<Transform>();

	public GameObject currentCheckPoint;
	public Transform currentNearstPoint;
	private Transform preNearstPoint;

	public int checkConflictCount=2;
	public List<Transform> conflictPointPosition=new List<Transform>();

	// Use this for initialization
	void Start () {
		single=this;
		// At least one entry stays in the list, so the point just triggered is skipped at once.
		if(checkConflictCount<1)
			checkConflictCount=1;
		NotificationCenter.DefaultCenter.AddObserver(this, "TriggerCheckPoint");
	}
	
	// Update is called once per frame
	void Update () {
		// The user car is picked up on the first frame it exists; until then no nearest point is
		// kept.
		if(player==null&&CarParkGameRule.instanse!=null&&CarParkGameRule.instanse.userCar!=null)
		{
			player=CarParkGameRule.instanse.userCar.transform;
		}
		SearchNearstPoint();
	}

	[ContextMenu("GetAllPointPosition")]
	public void GetAllPointPosition()
	{
		if(pointPositionParent!=null)
		{
			allPointList.Clear();
			for (int i=0; i < pointPositionParent.childCount; i++) {
				allPointList.Add(pointPositionParent.GetChild(i));
			}
		}
	}

	public void TriggerCheckPoint(NotificationCenter.Notification note)
	{
		// AddToConflict runs first, so the point is recorded even when no checkpoint exists; the
		// trigger only counts when the point was new.
		if(AddToConflict(currentNearstPoint)&&currentCheckPoint!=null)
		{
			triggerInCount++;
			Destroy(currentCheckPoint);
			currentCheckPoint=null;
			SearchNearstPoint();
		}
	}

	void SearchNearstPoint()
	{
		if(player!=null)
		{
			currentNearstPoint=SearchNearstPoint(player.position);
			CreateNearstCheckPoint(currentNearstPoint);
		}
		else
		{
			currentNearstPoint=null;
		}
	}

	public Transform SearchNearstPoint(Vector3 position)
	{
		return SearchNearstPoint(ref position,allPointList);
	}

	public static Transform SearchNearstPoint(ref Vector3 position,List<Transform> positionList)
	{
		// Linear scan; an empty list gives -1, which becomes null here.
		int index=SearchNearstPoint(position,positionList);
		return index>=0?positionList[index]:null;
	}

	public static int SearchNearstPoint(Vector3 position,List<Transform> positionList)
	{
		int index=-1;
		Vector3 dir=Vector3.zero;
		float nearestDistance=float.MaxValue;
		
		for (int i=0; i<positionList.Count; i++) {
			dir=positionList[i].transform.position-position;
			if(dir.magnitude<nearestDistance)
			{
				nearestDistance=dir.magnitude;
				index=i;
			}
		}
		return index;
	}

	public void CreateNearstCheckPoint(Transform point)
	{
		if(point==null||conflictPointPosition.Contains(point))
		{
			return;
		}
		if(currentCheckPoint==null)
		{
			currentCheckPoint=Instantiate(freeModeCheckPointPrefab);
			currentCheckPoint.transform.parent=transform;
		}
		if(currentCheckPoint!=null)
		{
			currentCheckPoint.transform.position=point.transform.position;
		}
	}

	public bool AddToConflict(Transform point)
	{
		bool added=false;
		if(!conflictPointPosition.Contains(point))
		{
			conflictPointPosition.Add(point);
			added=true;
		}
		// E.g. with a limit of 2, adding a third point removes the first one.
		if(added&&conflictPointPosition.Count>checkConflictCount&&conflictPointPosition.Count>1)
		{
			conflictPointPosition.RemoveAt(0);
		}
		return added;
	}
}
