/*
 * Keeps one random stop point from the list as the car start point and destroys the rest. This
 * runs in Awake or in Start, depending on initInAwake.
 */
using System.Collections.Generic;
using UnityEngine;
using ExtensityMethodLibrary;

public class RandomStopPosition : MonoBehaviour//随便一个停车点
{
    public List<GameObject> stopPoints;
    public bool initInAwake;
    void Awake()
    {
        if(initInAwake)
            RandomStopPoint();
    }

    public void Start()
    {
        if(!initInAwake)
            RandomStopPoint();
    }

    [ContextMenu("RandomStopPoint")]
    public void RandomStopPoint()
    {
        Debug.Log("RandomStopPoint "+Time.time);
        ExtensityMethod.ClearNullItem(ref stopPoints);
        if (stopPoints.Count > 0)
        {
            // The max is exclusive, so every stop point can be chosen.
            int index = Random.Range(0, stopPoints.Count);
            GameObject chosen = stopPoints[index];
            chosen.name = "CarStartPoint";
            // Moves the point out of this hierarchy, under the parent of the root, or to the scene
            // root if the root has no parent.
            chosen.transform.parent = transform.root.parent;
            chosen.SetActive(true);
            // Removed before the loop so the chosen point is not destroyed with the others.
            stopPoints.RemoveAt(index);
            for (int i = 0; i < stopPoints.Count; i++)
            {
                stopPoints[i].DestroyObject();
            }
        }
    }
}
