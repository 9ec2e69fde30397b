/*
 * Compares each collider entering this trigger with the assigned thief object.
 */
using UnityEngine;
using milaTor.Widget;
//检测进入检测者的 事件
public class TargetThiefCheck : MonoBehaviour
{
	public GameObject thief;
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject == thief)
        { 

        }

	}
}
