/*
 * Drives a vehicle dashboard: speed and engine-RPM gauges, steering-wheel rotation, horn, turn and
 * hazard animations, and headlight beams. Init must run before Update and the handlers, because it
 * sets userCar and userData. The toggle methods change state and post a notification.
 * FreshWarningFlag and FreshHeadBeam then copy the sender's state and update lights, animations
 * and sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class VehicleDetailControl : MonoBehaviour {
	public HeadlightState currentHeadLightState;
	public GameObject highbeam;
	public Light highbeamLight;
	public GameObject lowbeam;
	public Light lowbeamLight;
	public GameObject headLightNone;
	public GameObject headLightDash;

	public WarningFlag currentWarningFlag;
	public FrameImageAnimation leftTurnWarningAnimation;
	public FrameImageAnimation rightTurnWarningAnimation;
	public FrameImageAnimation bothTurnWarningAnimation;

	public ImageSlot speedSlot;
	public ImageSlot engineRmpSlot;
	public Transform vehicleSteeringWheel;
	public float vehicleSteeringWheelMoveSpeed = 30f;
	public float oldSteerAngle = 0f;

	public RCCCarControllerV2 userCar;
	public GameDataEditor.GDEUserDataData userData;

	public UnityEngine.UI.Button hornButton;
	public bool isHornButtonDown;
	public AudioSource[] carHorns;
	/// <summary>
	/// Resolves the car index lazily: it drops the first three characters of nowcar and parses the
	/// rest as a 1-based number, so "xyz12" gives index 11. The index is clamped into the carHorns
	/// range, and the property returns null when the array is empty.
	/// </summary>
	public AudioSource NowCarHorn{
		get{
			if (nowCarIndex == -1) {
				nowCarIndex = int.Parse(Main.Sington().GetUserData().nowcar.Substring(3)) - 1;
			}
			if (carHorns.Length > 0) {
				return carHorns [Mathf.Clamp (nowCarIndex, 0, carHorns.Length - 1)];
			}

			return null;
		}
	}

	public AudioSource turnWarningAudioSource;

	public void Init(HeadlightState targetLightState, WarningFlag targetFlag){
		// Reset to -1 so the next NowCarHorn read resolves the index again from current user data.
		nowCarIndex = -1;
		isHornButtonDown = false;

		this.currentHeadLightState = targetLightState;
		this.currentWarningFlag = targetFlag;
		userCar = CarParkGameRule.instanse.userCar;
		speedSlot.Init (speedSlot.maxSlot, userCar.maxspeed);
		engineRmpSlot.Init (engineRmpSlot.maxSlot, userCar.maxEngineRPM);

		userData = Main.Sington ().GetUserData ();
		// Beam intensities come from user data, choosing the day or night values.
		if (userData.isDayTime) {
			if (lowbeamLight != null) {
				lowbeamLight.intensity = userData.dayTimeLowBeamIntensity;
			}
			if (highbeamLight != null) {
				highbeamLight.intensity = userData.dayTimeHightBeamIntensity;
			}
		} else {
			if (lowbeamLight != null) {
				lowbeamLight.intensity = userData.nightTimeLowBeamIntensity;
			}
			if (highbeamLight != null) {
				highbeamLight.intensity = userData.nightTimeHightBeamIntensity;
			}
		}

		NotificationCenter.DefaultCenter.AddObserver (this, "FreshWarningFlag");
		NotificationCenter.DefaultCenter.AddObserver (this, "FreshHeadBeam");

		// Posting right after registering makes the handlers apply the initial states just passed
		// in.
		NotificationCenter.DefaultCenter.PostNotification (this, "FreshWarningFlag");
		NotificationCenter.DefaultCenter.PostNotification (this, "FreshHeadBeam");

		SoundSetting.AdditionSoundAudio (NowCarHorn, true);
		SoundSetting.AdditionSoundAudio (turnWarningAudioSource, true);

		// Hides the whole panel when the car data asks, after the observers and audio are already
		// set up.
		if (CarParkGameRule.single.nowCarData.hideAllDetaialButtons) {
			this.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Multiplies the car's wheel angle before it is shown; -1 mirrors the rotation.
	/// </summary>
	public int steeringAngleDirection = -1;
	public float speedScale = 1f;
	public int nowCarIndex = - 1;
	public void Update(){
		speedSlot.FreshInfo (userCar.speed * speedScale);
		// While reversing (motorInput below -0.05), the RPM gauge is capped at maxEngineRPM ×
		// backwardEngineRpmPercent. For example, 7000 × 0.5 shows at most 3500.
		if (userCar.motorInput < -0.05) {
			if (userCar.EngineRPM > userCar.maxEngineRPM * CarParkGameRule.instanse.backwardEngineRpmPercent) {
				engineRmpSlot.FreshInfo (userCar.maxEngineRPM * CarParkGameRule.instanse.backwardEngineRpmPercent);
			} else {
				engineRmpSlot.FreshInfo (userCar.EngineRPM);
			}
		} else {
			engineRmpSlot.FreshInfo (userCar.EngineRPM);
		}

		// While the button is held, the horn is started and set to loop. On release only looping
		// is turned off, so the current play runs to its end.
		if (hornButton != null) {
			if (isHornButtonDown) {
				if (!NowCarHorn.isPlaying) {
					NowCarHorn.Play ();
				}

				if (!NowCarHorn.loop) {
					NowCarHorn.loop = isHornButtonDown;
				}
			} else {
				if (NowCarHorn.loop) {
					NowCarHorn.loop = isHornButtonDown;
				}
			}
		}

		if (vehicleSteeringWheel != null) {
			// MoveTowards limits turning to vehicleSteeringWheelMoveSpeed × deltaTime per frame.
			// For example, 30 × 0.02 gives 0.6 degrees at 50 fps.
			oldSteerAngle = Mathf.MoveTowards(oldSteerAngle,userCar.SteeringWheenAngleDegree * steeringAngleDirection,vehicleSteeringWheelMoveSpeed * Time.deltaTime);
			vehicleSteeringWheel.localRotation = Quaternion.Euler (0f, 0f, oldSteerAngle);
		}

		if (turnWarningAudioSource != null) {
			// After a win, the turn-signal sound is stopped and no longer loops.
			if (CarParkGameRule.instanse.iswin) {
				if (turnWarningAudioSource.isPlaying) {
					turnWarningAudioSource.loop = false;
					turnWarningAudioSource.Stop ();
				}
			}
		}
	}

	public void HornButtonDown(){
		isHornButtonDown = true;
	}

	public void HornButtonUP(){
		isHornButtonDown = false;
	}

	/// <summary>
	/// Choosing the active flag again turns warnings off, and a different value replaces it. The
	/// int is cast straight to WarningFlag.
	/// </summary>
	public void OnToggleWarning(int flagValue){
		WarningFlag newFlag = (WarningFlag)flagValue;
		if (currentWarningFlag != newFlag) {
			currentWarningFlag = newFlag;
		} else {
			currentWarningFlag = WarningFlag.None;
		}

		NotificationCenter.DefaultCenter.PostNotification (this, "FreshWarningFlag");
	}

	/// <summary>
	/// Cycles None → LowBeam → HighBeam → None.
	/// </summary>
	public void OnNextHeadLight(){
		if (currentHeadLightState == HeadlightState.None) {
			currentHeadLightState = HeadlightState.LowBeam;
		} else if (currentHeadLightState == HeadlightState.LowBeam) {
			currentHeadLightState = HeadlightState.HighBeam;
		} else {
			currentHeadLightState = HeadlightState.None; 
		}

		NotificationCenter.DefaultCenter.PostNotification (this, "FreshHeadBeam");
	}

	/// <summary>
	/// Copies the sender's flag. Any flag other than None restarts the looping signal sound from
	/// the beginning.
	/// </summary>
	public void FreshWarningFlag(NotificationCenter.Notification note){
		VehicleDetailControl vdc = (note.sender as VehicleDetailControl);
		currentWarningFlag = vdc.currentWarningFlag;

		if (turnWarningAudioSource != null) {
			if (currentWarningFlag != WarningFlag.None) {
				turnWarningAudioSource.Stop ();
				turnWarningAudioSource.loop = true;
				turnWarningAudioSource.Play ();
			} else {
				turnWarningAudioSource.Stop ();
			}
		}

		// Each animation shown starts at frame 0 with a full frameInterval before its next frame.
		// The others are hidden.
		if (currentWarningFlag != WarningFlag.None) {
			if (currentWarningFlag == WarningFlag.Left) {
				leftTurnWarningAnimation.nextLeftTime = leftTurnWarningAnimation.frameInterval;
				leftTurnWarningAnimation.gameObject.SetActive (true);
				leftTurnWarningAnimation.SetFrameIndex (0);

				rightTurnWarningAnimation.gameObject.SetActive (false);
				if (bothTurnWarningAnimation != null) {
					bothTurnWarningAnimation.gameObject.SetActive (false);
				}
			} else if (currentWarningFlag == WarningFlag.Right) {
				rightTurnWarningAnimation.nextLeftTime = rightTurnWarningAnimation.frameInterval;
				rightTurnWarningAnimation.gameObject.SetActive (true);
				rightTurnWarningAnimation.SetFrameIndex (0);

				leftTurnWarningAnimation.gameObject.SetActive (false);
				if (bothTurnWarningAnimation != null) {
					bothTurnWarningAnimation.gameObject.SetActive (false);
				}
			} else if (currentWarningFlag == WarningFlag.Both) {
				if (bothTurnWarningAnimation != null) {
					bothTurnWarningAnimation.nextLeftTime = bothTurnWarningAnimation.frameInterval;
					bothTurnWarningAnimation.gameObject.SetActive (true);
					bothTurnWarningAnimation.SetFrameIndex (0);

					leftTurnWarningAnimation.gameObject.SetActive (false);
					rightTurnWarningAnimation.gameObject.SetActive (false);
				} else {
					leftTurnWarningAnimation.nextLeftTime = leftTurnWarningAnimation.frameInterval;
					leftTurnWarningAnimation.gameObject.SetActive (true);
					leftTurnWarningAnimation.SetFrameIndex (0);

					rightTurnWarningAnimation.nextLeftTime = rightTurnWarningAnimation.frameInterval;
					rightTurnWarningAnimation.gameObject.SetActive (true);
					rightTurnWarningAnimation.SetFrameIndex (0);
				}
			}
		} else {
			leftTurnWarningAnimation.gameObject.SetActive (false);
			rightTurnWarningAnimation.gameObject.SetActive (false);
			if (bothTurnWarningAnimation != null) {
				bothTurnWarningAnimation.gameObject.SetActive (false);
			}
		}
	}

	public void FreshHeadBeam(NotificationCenter.Notification note){
		VehicleDetailControl vdc = (note.sender as VehicleDetailControl);
		currentHeadLightState = vdc.currentHeadLightState;

		// At night with requirdHeadLightInNightTime, None becomes LowBeam. OnNextHeadLight's cycle
		// then runs LowBeam → HighBeam → None, which is forced back to LowBeam.
		if (currentHeadLightState == HeadlightState.None && !userData.isDayTime && userData.requirdHeadLightInNightTime) {
			currentHeadLightState = HeadlightState.LowBeam;
		}

		headLightDash.SetActive (true);
		if (currentHeadLightState == HeadlightState.None) {
			headLightNone.SetActive (true);

			lowbeam.SetActive (false);
			highbeam.SetActive (false);
		} else {
			if (currentHeadLightState == HeadlightState.LowBeam) {
				headLightNone.SetActive (false);

				lowbeam.SetActive (true);
				highbeam.SetActive (false);

				headLightDash.SetActive (true);
			} else {
				headLightNone.SetActive (false);

				lowbeam.SetActive (false);
				highbeam.SetActive (true);

				headLightDash.SetActive (true);
			}
		}

		// Each light object follows its beam object's activeSelf.
		if (lowbeamLight != null) {
			lowbeamLight.gameObject.SetActive (lowbeam.activeSelf);
		}

		if (highbeamLight != null) {
			highbeamLight.gameObject.SetActive (highbeam.activeSelf);
		}
	}

	public List<MeshRenderer> bodyMeshRendererList = new List<MeshRenderer>();
	public Transform targetCompartment;
	/// <summary>
	/// True hides the body meshes and shows the compartment, and false does the reverse. Each is
	/// written only when it differs.
	/// </summary>
	public void ToggleFirstCameraView(bool targetFlag){
		for (int i = 0; i < bodyMeshRendererList.Count; i++) {
			if (bodyMeshRendererList [i].enabled != !targetFlag) {
				bodyMeshRendererList [i].enabled = !targetFlag;
			}
		}

		if (targetCompartment != null) {
			if (targetCompartment.gameObject.activeSelf != targetFlag) {
				targetCompartment.gameObject.SetActive (targetFlag);
			}
		}
	}
}
