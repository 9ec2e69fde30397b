/*
 * Picks the anchor transform a ParkingLotArrow attaches to by matching a name in an
 * inspector-filled list, falling back to the list's first entry or to a default transform.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrowPositionList : MonoBehaviour
{
    public Transform defaultPosition;
    public List<Transform> positionList = new List<Transform>();

    /// <summary>
    /// The arrow is anchored in every case; the result is true only when an entry's name equals
    /// targetName.
    /// </summary>
    public bool CheckArrowPosiitonList(ParkingLotArrow arrow, string targetName)
    {
        bool inList = false;

        for (int i = 0; i < this.positionList.Count; i++)
        {
            if (this.positionList[i].name == targetName)
            {
                arrow.SetAnchorPosition(positionList[i]);
                inList = true;
                break;
            }
        }

        if (!inList)
        {
            if (positionList.Count > 0)
            {
                arrow.SetAnchorPosition(positionList[0]);
            }
            else
            {
                arrow.SetAnchorPosition(defaultPosition);
            }
        }

        return inList;
    }
}
