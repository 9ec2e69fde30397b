/*
 * Drives a roaming car along a network of spline control points by moving its transform directly
 * rather than through physics. Each frame in the run state, Run steers toward the current target,
 * snaps the car onto the ground beneath it, moves it forward, and picks the next target once the
 * car is close enough horizontally. The car slows when its forward ray hits a barrier and speeds
 * back up when the path is clear. A collision with a Player rigidbody freezes it for hitSleepTime
 * seconds before ChangeToRun resumes it.
 */
using System;
using UnityEngine;

public class NpcCar : MonoBehaviour
{
	public enum NpcCarState
	{
		run,
		hit,
		pause
	}

	public CurvySplineSegment target;

	public Transform ray;

	public float rayDistance = 0.5f;

	public float speed = 5f;

	public float groundHitOffset;

	public LayerMask groundLayer;

	public LayerMask barrierLayer;

	public NpcCar.NpcCarState state;

	public float hitSleepTime = 5f;

	public float nowSpeed;

	public float detectUpOffset = 5f;

	public float moveUpSpeed = 0.75f;

	public Transform[] wheels;

	public Vector3 wheelDirection = Vector3.right;

	public float wheelRadiu = -1f;

	private float wheelRotationSpeed = 100f;

	public bool drawPositionLight;

	public float thresholdDistance = 6f;

	public float rotationLerpSpeed = 5f;

	public Vector3 moveDelat = Vector3.zero;

	public Vector3 prePosition;

	public Vector3 currentPostiion;

	public Vector3 targetPosition;

	private Vector3 point1;

	private Vector3 point2;

	/// <summary>
	/// Outside free and mission mode the speed comes from the level's RobberSpeed. Inside those
	/// modes it is 12 when ThiefCatch is 0, otherwise an int Random.Range(12, 20), which gives 12
	/// to 19 because the max is excluded.
	/// </summary>
	private void Start()
	{
		if (!ModeInfo.GetSington().IsInFreeMode && !ModeInfo.GetSington().IsInMissionMode)
		{
			this.speed = CarParkGameRule.instanse.currentLevelData.RobberSpeed;
		}
		else if (CarParkGameRule.single.ThiefCatch == 0)
		{
			this.speed = 12f;
		}
		else
		{
			this.speed = UnityEngine.Random.Range(12, 20);
		}
		this.nowSpeed = this.speed;
	}

	private void Update()
	{
		// The car does nothing until the game rule allows movement, and it only moves in the run
		// state, so hit and pause leave it frozen.
		if (!CarParkGameRule.instanse.MotoCanRun)
		{
			return;
		}
		if (this.state == NpcCar.NpcCarState.run)
		{
			this.Run();
		}
	}

	private bool DetectBarrier()
	{
		return Physics.Raycast(this.ray.position, this.ray.forward, this.rayDistance, this.barrierLayer);
	}

	private void Pause()
	{
	}

	private void Run()
	{
		this.prePosition = base.transform.position;
		// The rigidbody is put to sleep each frame so physics does not fight the manual transform
		// moves below.
		base.GetComponent<Rigidbody>().Sleep();
		base.transform.forward = Vector3.Lerp(base.transform.forward, (this.target.transform.position - base.transform.position).normalized, 2f * Time.deltaTime);
		RaycastHit raycastHit;
		// The ray starts detectUpOffset above the car and reaches 20 units down, so ground up to
		// that distance below the start point is found even on slopes.
		if (Physics.Raycast(base.transform.position + base.transform.up * this.detectUpOffset, -base.transform.up, out raycastHit, 20f, this.groundLayer))
		{
			float angleY = base.transform.eulerAngles.y;
			Quaternion oldRotation = base.transform.rotation;
			// Aligns up with the surface normal and reapplies the old yaw to get a ground-fitted
			// target rotation, then restores the old rotation and blends toward the target so
			// tilting is smoothed rather than snapped.
			base.transform.up = raycastHit.normal;
			base.transform.position = raycastHit.point + Vector3.up * this.groundHitOffset;
			base.transform.Rotate(0f, angleY, 0f);
			Quaternion groundRotation = base.transform.rotation;
			base.transform.rotation = oldRotation;
			base.transform.rotation = Quaternion.Lerp(base.transform.rotation, groundRotation, this.rotationLerpSpeed * Time.deltaTime);
		}
		this.moveDelat.x = 0f;
		// The step is in local space: moveUpSpeed lifts the car slightly each frame and nowSpeed
		// pushes it forward, while the ground snap keeps it on the surface.
		this.moveDelat.y = this.moveUpSpeed * Time.deltaTime;
		this.moveDelat.z = this.nowSpeed * Time.deltaTime;
		base.transform.Translate(this.moveDelat, Space.Self);
		this.moveDelat = base.transform.InverseTransformVector(this.moveDelat);
		this.currentPostiion = base.transform.position;
		this.targetPosition = this.target.transform.position;
		if (this.drawPositionLight)
		{
			Debug.DrawLine(this.prePosition, this.currentPostiion, Color.yellow);
			Debug.DrawLine(this.currentPostiion, this.targetPosition, Color.red);
		}
		if (this.DetectReachTarget())
		{
			// At the end of a spline the segment must carry a TrafficCrossPointInfo, which picks a
			// random branch; otherwise the car follows the spline's next control point.
			if (this.target.IsLastControlPoint)
			{
				this.target = this.target.GetComponent<TrafficCrossPointInfo>().GetNextTarget();
			}
			else
			{
				this.target = this.target.NextControlPoint;
			}
		}
		if (this.DetectBarrier())
		{
			// Braking runs at 30 units/s² and recovery at 3, so stopping from 12 takes 0.4 s but
			// regaining 12 from rest takes 4 s.
			this.nowSpeed = Mathf.MoveTowards(this.nowSpeed, 0f, 30f * Time.deltaTime);
		}
		else
		{
			this.nowSpeed = Mathf.MoveTowards(this.nowSpeed, this.speed, 3f * Time.deltaTime);
		}
		// With the default radius of -1, the wheels keep the fixed rate of 100. With radius 0.5
		// and nowSpeed 12, the rate becomes 24, scaled by wheelDirection.
		if (this.wheelRadiu > 0f)
		{
			this.wheelRotationSpeed = this.nowSpeed / this.wheelRadiu;
		}
		for (int i = 0; i < this.wheels.Length; i++)
		{
			this.wheels[i].transform.Rotate(this.wheelDirection * Time.deltaTime * this.wheelRotationSpeed);
		}
	}

	[ContextMenu("FixPosition")]
	public void FixPosition()
	{
		base.transform.forward = Vector3.Lerp(base.transform.forward, (this.target.transform.position - base.transform.position).normalized, 2f * Time.deltaTime);
		base.transform.position = this.target.transform.position;
	}

	/// <summary>
	/// Heights are zeroed so only horizontal distance counts, letting a target above or below the
	/// road still register within thresholdDistance.
	/// </summary>
	private bool DetectReachTarget()
	{
		this.point1 = base.transform.position;
		this.point2 = this.target.transform.position;
		this.point1.y = 0f;
		this.point2.y = 0f;
		return Vector3.Distance(this.point1, this.point2) < this.thresholdDistance;
	}

	private void Hit()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (this.state == NpcCar.NpcCarState.run && collision.rigidbody != null && collision.gameObject.tag == "Player")
		{
			this.nowSpeed = 0f;
			this.state = NpcCar.NpcCarState.hit;
			// The hit state stops Run entirely. After the delay, ChangeToRun resumes it from
			// nowSpeed 0, so the car ramps back up at 3 units/s².
			base.Invoke("ChangeToRun", this.hitSleepTime);
		}
	}

	private void OnDrawGizmos()
	{
		if (this.ray != null)
		{
			Gizmos.color = Color.red;
			Gizmos.DrawLine(this.ray.position, this.ray.position + this.ray.forward * this.rayDistance);
		}
	}

	private void ChangeToRun()
	{
		this.state = NpcCar.NpcCarState.run;
	}

	private void OnTriggerExit(Collider other)
	{
		// The car removes itself once it leaves the collider named CarMainTrigger.
		if (other.gameObject.name == "CarMainTrigger")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
