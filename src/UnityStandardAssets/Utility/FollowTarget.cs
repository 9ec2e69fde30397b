/*
 * Each LateUpdate, after the target has moved, this object is placed at the target's position plus
 * a fixed offset, 7.5 units above by default.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class FollowTarget : MonoBehaviour
	{
		public Transform target;

		public Vector3 offset = new Vector3(0f, 7.5f, 0f);

		private void LateUpdate()
		{
			base.transform.position = target.position + offset;
		}
	}
}
