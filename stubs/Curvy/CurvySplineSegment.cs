// Stand-in for the Curvy spline library: one control point of a spline, the start of the segment
// to the next one.
using System.Collections.Generic;
using UnityEngine;

public class CurvySplineSegment : MonoBehaviour
{
	public CurvySpline Spline { get { return transform.parent == null ? null : transform.parent.GetComponent<CurvySpline> (); } }

	List<CurvySplineSegment> Siblings { get { CurvySpline s = Spline; return s == null ? new List<CurvySplineSegment> { this } : s.ControlPoints; } }

	public bool IsLastControlPoint {
		get {
			List<CurvySplineSegment> all = Siblings;
			return all.IndexOf (this) == all.Count - 1;
		}
	}

	/// <summary>
	/// The next control point, or null at the last.
	/// </summary>
	public CurvySplineSegment NextControlPoint {
		get {
			List<CurvySplineSegment> all = Siblings;
			int i = all.IndexOf (this);
			return i + 1 < all.Count ? all [i + 1] : null;
		}
	}

	/// <summary>
	/// The previous control point, or null at the first.
	/// </summary>
	public CurvySplineSegment PreviousControlPoint {
		get {
			List<CurvySplineSegment> all = Siblings;
			int i = all.IndexOf (this);
			return i > 0 ? all [i - 1] : null;
		}
	}
}
