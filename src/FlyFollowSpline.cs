using UnityEngine;

/// <summary>
/// Flies the gift along Spline from its start at speed units a second, facing its way; at the end
/// the gift's FlyRewardControl ends the show.
/// </summary>
public class FlyFollowSpline : MonoBehaviour {
	[SerializeField]
	CurvySplineBase spline;
	public float speed = 10f;
	public float distance;//travelled along the spline
	float length;
	bool flying;

	public CurvySplineBase Spline { get { return spline; } set { spline = value; } }

	public void ReStart(){
		distance = 0f;
		flying = spline != null;
		if (flying) {
			length = spline.Length;
			transform.position = spline.InterpolateByDistance (0f);
		}
	}

	void Update(){
		if (!flying) {
			return;
		}
		distance = Mathf.Min (distance + speed * Time.deltaTime, length);
		Vector3 next = spline.InterpolateByDistance (distance);
		if (next != transform.position) {
			transform.rotation = Quaternion.LookRotation (next - transform.position);
		}
		transform.position = next;
		if (distance >= length) {
			flying = false;
			FlyRewardControl control = GetComponentInParent<FlyRewardControl> ();
			if (control != null) {
				control.ShowOver ();
			}
		}
	}
}
