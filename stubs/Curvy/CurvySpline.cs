// Stand-in for the Curvy spline library: a spline whose control points are its child objects that
// carry a CurvySplineSegment, in their order under it.
using System.Collections.Generic;
using UnityEngine;

public class CurvySpline : CurvySplineBase
{
	public override List<CurvySplineSegment> ControlPoints {
		get {
			List<CurvySplineSegment> res = new List<CurvySplineSegment> ();
			for (int i = 0; i < transform.childCount; i++) {
				CurvySplineSegment cp = transform.GetChild (i).GetComponent<CurvySplineSegment> ();
				if (cp != null)
					res.Add (cp);
			}
			return res;
		}
	}

	/// <summary>
	/// A new control point at the end, where the spline stands; the caller places it.
	/// </summary>
	public CurvySplineSegment Add ()
	{
		GameObject go = new GameObject ("CP" + ControlPoints.Count);
		go.transform.SetParent (transform, false);
		return go.AddComponent<CurvySplineSegment> ();
	}
}
