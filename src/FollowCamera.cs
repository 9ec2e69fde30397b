using UnityEngine;

/// <summary>
/// The level's chase camera behind the player's car. distanceScale, raised by DistanceScaleInfo
/// zones, widens its distance and height and eases back to 1 outside them.
/// </summary>
public class FollowCamera : MonoBehaviour
{
	public Transform target;
	public float distance = 8f;
	public float height = 3f;
	public float damping = 3f;
	public float distanceScale = 1f;

	void LateUpdate()
	{
		if (target == null)
			return;
		distanceScale = Mathf.MoveTowards(distanceScale, 1f, Time.deltaTime);
		Vector3 back = -target.forward;
		back.y = 0f;
		Vector3 wanted = target.position + (back.normalized * distance + Vector3.up * height) * distanceScale;
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt(target);
	}
}
