using UnityEngine;
using ExtensityMethodLibrary;

/// <summary>
/// Recomputes this joint's twist limits whenever its connected body changes, so the allowed twist
/// range stays centred on the connected part's forward direction.
/// </summary>
public class TwistLimitAdjust : MonoBehaviour {
	public CharacterJoint targetJoint;

	void Reset(){
		this.targetJoint = this.GetComponent<CharacterJoint> ();
	}

	void Start () {
	}

	private Rigidbody preConnectedBody;
	void Update () {
		CheckConnectedBody ();
	}

	[ContextMenu("CheckConnectedBody")]
	public void CheckConnectedBody(){
		// Runs once on the first frame and then only when connectedBody is reassigned. A cleared
		// connectedBody keeps the limits as they are.
		if (preConnectedBody != targetJoint.connectedBody) {
			preConnectedBody = targetJoint.connectedBody;
			if (preConnectedBody != null)
				CaculateTwistLimit (this.targetJoint);
		}
	}

	private static void CaculateTwistLimit(CharacterJoint targetJoint){
		SoftJointLimit lowTwistLimit = targetJoint.lowTwistLimit;
		SoftJointLimit highTwistLimit = targetJoint.highTwistLimit;

		float lowLimitValue;
		float hightLimitValue;
		// The span is high minus low. For example, low -30 and high 50 give a span of 80, split
		// evenly around the current angle.
		CaculateLimit (targetJoint
			, highTwistLimit.limit - lowTwistLimit.limit
			, 0.5f
			, out lowLimitValue
			, out hightLimitValue);

		lowTwistLimit.limit = lowLimitValue;
		highTwistLimit.limit = hightLimitValue;

		targetJoint.lowTwistLimit = lowTwistLimit;
		targetJoint.highTwistLimit = highTwistLimit;
	}

	private static void CaculateLimit(Joint targetJoint,float maxAngle,float lowLimitPercent,out float lowLimitValue,out float hightLimitValue){
		Vector3 basePartForwardInJointPart = targetJoint.connectedBody.transform.forward;
		basePartForwardInJointPart = targetJoint.transform.InverseTransformDirection (basePartForwardInJointPart);
		// Dropping y projects the direction onto the joint's local XZ plane, so only the yaw about
		// the local Y axis counts.
		basePartForwardInJointPart.y = 0;

		Vector3 jointPartForward = Vector3.forward;
		Vector3 jointPartRightWing = Vector3.right;

		// Vector3.Angle is unsigned, so the side of the right axis supplies the sign: a direction
		// within 90 degrees of +X gives a negative angle.
		float angleToForward = Vector3.Angle (basePartForwardInJointPart, jointPartRightWing) < 90 
			? -1 
			: 1;

		angleToForward *= Vector3.Angle (jointPartForward, basePartForwardInJointPart); 
		// With a span of 80, a half split and an angle of 20, low is -40+20=-20 and high is
		// 40+20=60.
		lowLimitValue = maxAngle * (-lowLimitPercent) + angleToForward;
		hightLimitValue = maxAngle * (1-lowLimitPercent) + angleToForward;
	}
}
