// Stand-in for the RCC car controller: so far only the tuning that the garage's car applies.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float steerAngle;
	public float maxspeed;
}
