// Stand-in for the RCC car controller: the player's car, driven plainly. While canControl, gas and
// brake come from the input's "Vertical" axis, steering from "Horizontal" and the handbrake from
// "Jump"; each fixed step the speed grows toward maxspeed (or the reverse top speed), the car turns
// in proportion to its speed and the wheels' angle, and moves through its Rigidbody's velocity (the
// physics step moves it) or, with none, its transform.
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool canControl = true;
	/// <summary>
	/// The front wheels' full lock in degrees (the car's handling).
	/// </summary>
	public float steerAngle = 30f;
	/// <summary>
	/// Top speed forward in km/h.
	/// </summary>
	public float maxspeed = 60f;
	public float maxEngineRPM = 6000f;

	/// <summary>
	/// Signed speed along the car's forward in km/h; negative when reversing.
	/// </summary>
	public float speed;
	public float EngineRPM;
	/// <summary>
	/// The pedal, -1..1: positive is gas, negative is brake and, once stopped, reverse.
	/// </summary>
	public float motorInput;
	/// <summary>
	/// The wheels' present angle in degrees, negative to the left; the dashboard's wheel follows it.
	/// </summary>
	public float SteeringWheenAngleDegree;

	const float accelerationTime = 5f;	// seconds from standstill to maxspeed at full gas
	const float brakeDeceleration = 30f, rollDeceleration = 5f, handbrakeDeceleration = 40f;	// km/h a second
	const float reverseShare = 1f / 3f;	// top speed backwards, of maxspeed
	const float idleRPMShare = 0.15f;
	const float wheelBase = 2.6f;

	Rigidbody body;

	public Rigidbody Rigidbody {
		get {
			if (body == null)
				body = GetComponent<Rigidbody> ();
			return body;
		}
	}

	void FixedUpdate ()
	{
		float dt = Time.deltaTime;
		float steer = 0f;
		bool handbrake = false;
		motorInput = 0f;
		if (canControl) {
			motorInput = Mathf.Clamp (CrossPlatformInputManager.GetAxis ("Vertical"), -1f, 1f);
			steer = Mathf.Clamp (CrossPlatformInputManager.GetAxis ("Horizontal"), -1f, 1f);
			handbrake = CrossPlatformInputManager.GetButton ("Jump");
		}
		Rigidbody rb = Rigidbody;
		bool byBody = rb != null && !rb.isKinematic;
		// The body's velocity is the truth: whatever slowed or pushed it since counts.
		if (byBody)
			speed = Vector3.Dot (rb.velocity, transform.forward) * 3.6f;

		float reverseTop = maxspeed * reverseShare;
		if (handbrake)
			speed = Mathf.MoveTowards (speed, 0f, handbrakeDeceleration * dt);
		else if (motorInput > 0f)
			speed = speed < 0f ? Mathf.MoveTowards (speed, 0f, brakeDeceleration * motorInput * dt)
				: Mathf.MoveTowards (speed, maxspeed, maxspeed / accelerationTime * motorInput * dt);
		else if (motorInput < 0f)
			speed = speed > 0f ? Mathf.MoveTowards (speed, 0f, brakeDeceleration * -motorInput * dt)
				: Mathf.MoveTowards (speed, -reverseTop, maxspeed / accelerationTime * -motorInput * dt);
		else
			speed = Mathf.MoveTowards (speed, 0f, rollDeceleration * dt);

		float top = speed < 0f ? reverseTop : maxspeed;
		EngineRPM = maxEngineRPM * Mathf.Lerp (idleRPMShare, 1f, top > 0f ? Mathf.Abs (speed) / top : 0f);

		// A bicycle turn: the yaw rate is speed × tan(wheel angle) / wheel base; reversing turns the
		// other way, as a car does.
		SteeringWheenAngleDegree = steer * steerAngle;
		float metresPerSecond = speed / 3.6f;
		float yaw = metresPerSecond * Mathf.Tan (SteeringWheenAngleDegree * Mathf.Deg2Rad) / wheelBase * Mathf.Rad2Deg;
		transform.Rotate (0f, yaw * dt, 0f, Space.World);

		Vector3 velocity = transform.forward * metresPerSecond;
		if (byBody)
			rb.velocity = velocity;
		else
			transform.position += velocity * dt;
	}
}
