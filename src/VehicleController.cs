using UnityEngine;

/// <summary>
/// The switch of a vehicle that can be got in and out of (GoUpTriger): while isCanUse the player
/// drives it through its RCC controller; otherwise it takes no input.
/// </summary>
public class VehicleController : MonoBehaviour {
	bool canUse;

	public bool isCanUse {
		get { return canUse; }
		set {
			canUse = value;
			RCCCarControllerV2 rcc = GetComponent<RCCCarControllerV2> ();
			if (rcc != null) {
				rcc.canControl = value;
			}
		}
	}
}
