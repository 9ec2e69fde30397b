/*
 * Keeps a camera behind and above a target. Its yaw and height each ease toward the target's
 * values at their own damping rates, while the horizontal distance behind stays fixed.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		[SerializeField]
		private Transform target;

		[SerializeField]
		private float rotationDamping;

		[SerializeField]
		private float heightDamping;

		[SerializeField]
		private float distance = 10f;

		[SerializeField]
		private float height = 5f;

		private void Start()
		{
		}

		private void LateUpdate()
		{
			if (target == null)
			{
				return;
			}
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;
			float currentRotationAngle = base.transform.eulerAngles.y;
			float currentHeight = base.transform.position.y;
			// LerpAngle takes the short way around 360, so easing from 350 to 10 degrees passes
			// through 0 instead of turning back through 180.
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
			base.transform.position = target.position;
			// Steps back distance units along the eased yaw, so a yaw of 0 and distance 10 puts
			// the camera 10 units behind on world z.
			base.transform.position -= currentRotation * Vector3.forward * distance;
			base.transform.position = new Vector3(base.transform.position.x, currentHeight, base.transform.position.z);
			base.transform.LookAt(target);
		}
	}
}
