/*
 * Each late frame, while the game rule allows an arrow, it sits at the target's position and
 * points flat toward a chosen item. In free mode it destroys itself, and in mission mode it
 * follows the current moto. Otherwise it picks the park point, or else the nearest or starting
 * moto. It hides when that item lies outside distanceRange or when show is off, and then tilts by
 * angleOffset.
 */
using UnityEngine;

public class MissionArrow : MonoBehaviour
{

	public Transform target;
	public Vector3 angleOffset;
	Vector3 point;
	Vector3 point2;
	public Transform currentTargetItem;

	public float value1=15f;
	public float value2=20f;
	public bool show=true;

	public Vector2 distanceRange=new Vector2(10f,1000f);

	public bool followNearstOne=true;

	void LateUpdate()
	{
		if(CarParkGameRule.single.CanArrow)
		{
			if(ModeInfo.GetSington().IsInFreeMode)
			{
				Destroy(gameObject);
			}
			// The item defaults to the arrow itself, so with no item the distance is zero and,
			// with the default range, the arrow hides.
			currentTargetItem=transform;
			transform.position=target.position;
			if(!ModeInfo.GetSington().IsInFreeMode&&!ModeInfo.GetSington().IsInMissionMode)
			{
				if((CarParkGameRule.single.roadMapCreator!=null&&CarParkGameRule.single.roadMapCreator.PoliceSaterAnim || CarParkGameRule.single.ThiefNum == 0) && CarParkGameRule.instanse.roadMapCreator.transform.FindChild("ParkPoint")!=null )
				{
					currentTargetItem = CarParkGameRule.instanse.roadMapCreator.transform.FindChild("ParkPoint").transform;
				}
				else
				{
					currentTargetItem=followNearstOne?CarParkGameRule.single.GetArrowTargetMoto():CarParkGameRule.single.motos[CarParkGameRule.single.startnum].transform;
				}
			}
			if(currentTargetItem!=null)
			{
				transform.LookAt(currentTargetItem.position);
			}
			else
			{
				currentTargetItem = transform;
			}

			if(ModeInfo.GetSington().IsInMissionMode)
			{
				if(CarParkGameRule.single.currentmoto!=null)
				{
					gameObject.transform.GetChild(0).gameObject.SetActive(true);
					currentTargetItem=CarParkGameRule.single.currentmoto.transform;
					transform.LookAt(currentTargetItem.position);
				}
				else
				{
					gameObject.transform.GetChild(0).gameObject.SetActive(false);
				}
			}

			// Only yaw is kept before adding angleOffset, which still holds last frame's value
			// because it is recomputed below.
			transform.eulerAngles=new Vector3(0, transform.eulerAngles.y, 0);
			transform.Rotate(angleOffset);

			point=currentTargetItem.position;
			point.y = transform.position.y;
			if(Vector3.Distance(point,transform.position)<distanceRange.x||Vector3.Distance(point,transform.position)>distanceRange.y)
			{
				transform.localScale = Vector3.zero;
			}
			else
			{
				transform.localScale=Vector3.one;
			}

			if(!show)
			{
				transform.localScale = Vector3.zero;
			}

			point = target.forward;
			point.y = 0;
			point = point.normalized;
			point2 = transform.forward;
			point2.y = 0;
			point2 = point2.normalized;

			// Angle between the car's and the arrow's flat forward, shifted so side-on is 0; e.g.
			// 30° apart gives -60, alignment = 0.67.
			float sideAngle=Vector3.Angle(point,point2)-90;
			float alignment=Mathf.Abs(sideAngle)/90f;
			angleOffset.x = alignment * value1;

			// The remainder sets the lean: e.g. alignment 0.67 gives z = 0.33 × 20 ≈ 6.7 with the
			// default value2.
			angleOffset.z=(1f-alignment)*value2;
		}
	}
}
