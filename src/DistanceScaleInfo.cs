/*
 * Each frame raises the follow camera's distanceScale to at least targetScale and never lowers it.
 */
using UnityEngine;

public class DistanceScaleInfo : MonoBehaviour
{
    public CarParkGameRule gameRule;

    public float targetScale = 1;
    void Start ()
    {
        this.gameRule = CarParkGameRule.instanse;
    }
	
	void Update ()
    {
	    if(gameRule.followCamera.distanceScale < this.targetScale)
        {
            gameRule.followCamera.distanceScale = this.targetScale;
        }
	}
}
