/*
 * Lists the segments that may follow this point, returns one chosen uniformly at random, and draws
 * translucent green gizmo lines to each non-null entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TrafficPointInfo : MonoBehaviour
{
	public List<CurvySplineSegment> nextSegments = new List<CurvySplineSegment>();

	public CurvySplineSegment GetNextTarget()
	{
		// With three segments, the index is 0, 1 or 2; an empty list throws because index 0 does
		// not exist.
		return this.nextSegments[UnityEngine.Random.Range(0, this.nextSegments.Count)];
	}

	private void OnDrawGizmos()
	{
		Gizmos.color = new Color(0f, 1f, 0f, 0.5f);
		for (int i = 0; i < this.nextSegments.Count; i++)
		{
			if (this.nextSegments[i] != null)
			{
				Gizmos.DrawLine(base.transform.position, this.nextSegments[i].transform.position);
			}
		}
	}
}
