// Stand-in for the Curvy spline library: a spline through its control points (Catmull-Rom, ends
// held), read by TF or by distance. TF runs 0..1 over the whole spline, each segment between two
// control points taking an equal share; distance runs 0..Length along the curve.
using System.Collections.Generic;
using UnityEngine;

public abstract class CurvySplineBase : MonoBehaviour
{
	const int samplesPerSegment = 20;

	/// <summary>
	/// The control points in order.
	/// </summary>
	public abstract List<CurvySplineSegment> ControlPoints { get; }

	List<Vector3> Points ()
	{
		List<Vector3> res = new List<Vector3> ();
		foreach (CurvySplineSegment cp in ControlPoints)
			res.Add (cp.transform.position);
		return res;
	}

	/// <summary>
	/// The segment and the share of it that tf falls on.
	/// </summary>
	static int Local (int count, float tf, out float f)
	{
		float x = Mathf.Clamp01 (tf) * (count - 1);
		int seg = Mathf.Min (Mathf.FloorToInt (x), count - 2);
		f = x - seg;
		return seg;
	}

	static Vector3 At (List<Vector3> p, int i) { return p [Mathf.Clamp (i, 0, p.Count - 1)]; }

	static Vector3 Position (List<Vector3> p, float tf)
	{
		if (p.Count < 2)
			return p [0];
		float t;
		int s = Local (p.Count, tf, out t);
		Vector3 p0 = At (p, s - 1), p1 = p [s], p2 = p [s + 1], p3 = At (p, s + 2);
		return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (t * t) + (3f * p1 - p0 - 3f * p2 + p3) * (t * t * t));
	}

	Vector3 Tangent (List<Vector3> p, float tf)
	{
		if (p.Count < 2)
			return transform.forward;
		float t;
		int s = Local (p.Count, tf, out t);
		Vector3 p0 = At (p, s - 1), p1 = p [s], p2 = p [s + 1], p3 = At (p, s + 2);
		Vector3 d = 0.5f * ((p2 - p0) + 2f * (2f * p0 - 5f * p1 + 4f * p2 - p3) * t + 3f * (3f * p1 - p0 - 3f * p2 + p3) * (t * t));
		if (d.sqrMagnitude < 1e-10f)
			d = p2 - p1;
		return d.sqrMagnitude < 1e-10f ? transform.forward : d.normalized;
	}

	/// <summary>
	/// The distance along the curve at each of the evenly spaced TF samples.
	/// </summary>
	static float[] Distances (List<Vector3> p)
	{
		int n = p.Count < 2 ? 1 : (p.Count - 1) * samplesPerSegment + 1;
		float[] d = new float[n];
		for (int i = 1; i < n; i++)
			d [i] = d [i - 1] + Vector3.Distance (Position (p, (i - 1) / (float)(n - 1)), Position (p, i / (float)(n - 1)));
		return d;
	}

	public float Length {
		get {
			List<Vector3> p = Points ();
			if (p.Count == 0)
				return 0f;
			float[] d = Distances (p);
			return d [d.Length - 1];
		}
	}

	/// <summary>
	/// The world position at tf; a spline with no control points stands at its own position.
	/// </summary>
	public Vector3 Interpolate (float tf)
	{
		List<Vector3> p = Points ();
		return p.Count == 0 ? transform.position : Position (p, tf);
	}

	/// <summary>
	/// The curve's direction at tf, normalized.
	/// </summary>
	public Vector3 GetTangent (float tf) { return Tangent (Points (), tf); }

	public float TFToDistance (float tf)
	{
		List<Vector3> p = Points ();
		if (p.Count < 2)
			return 0f;
		float[] d = Distances (p);
		float x = Mathf.Clamp01 (tf) * (d.Length - 1);
		int i = Mathf.Min (Mathf.FloorToInt (x), d.Length - 2);
		return Mathf.Lerp (d [i], d [i + 1], x - i);
	}

	public float DistanceToTF (float distance)
	{
		List<Vector3> p = Points ();
		if (p.Count < 2)
			return 0f;
		float[] d = Distances (p);
		if (distance <= 0f)
			return 0f;
		for (int i = 1; i < d.Length; i++)
			if (d [i] >= distance)
				return (i - 1 + Mathf.InverseLerp (d [i - 1], d [i], distance)) / (d.Length - 1);
		return 1f;
	}

	public Vector3 InterpolateByDistance (float distance) { return Interpolate (DistanceToTF (distance)); }

	public Vector3 GetTangentByDistance (float distance) { return GetTangent (DistanceToTF (distance)); }
}
