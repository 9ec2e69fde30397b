/*
 * Marks a spline junction with the segments a car may continue onto. It picks one at random for
 * NpcCar and draws green editor lines to each option.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TrafficCrossPointInfo : MonoBehaviour
{
	public List<CurvySplineSegment> nextPoints = new List<CurvySplineSegment>();

	public CurvySplineSegment GetNextTarget()
	{
		// Int Random.Range excludes the max, so each index from 0 to Count-1 is equally likely; an
		// empty list makes the indexer throw.
		return this.nextPoints[UnityEngine.Random.Range(0, this.nextPoints.Count)];
	}

	private void OnDrawGizmos()
	{
		Gizmos.color = new Color(0f, 1f, 0f, 0.5f);
		for (int i = 0; i < this.nextPoints.Count; i++)
		{
			if (this.nextPoints[i] != null)
			{
				Gizmos.DrawLine(base.transform.position, this.nextPoints[i].transform.position);
			}
		}
	}
}
