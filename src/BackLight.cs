/*
 * Fades a car light sprite in or out each frame from player input. The Jump button lights both
 * sides, and steering while the vertical axis is non-zero lights only the side matching the turn
 * direction. The sprite starts fully transparent, and at night its resting alpha comes from user
 * data instead of the inspector value.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class BackLight : MonoBehaviour 
{
	public RCCCarControllerV2 targetCar;
	SpriteRenderer sprender;
	public bool isRight;
	public Color currentColor;

	public float darkAlpha;
	void Start () 
	{
		if(targetCar==null)
		{
			targetCar=transform.root.GetComponent<RCCCarControllerV2>();
		}
		sprender=GetComponent<SpriteRenderer>();
		currentColor=sprender.color;
		currentColor.a=0;
		sprender.color=currentColor;

		if(!Main.Sington().GetUserData().isDayTime)
		{
			darkAlpha=Main.Sington().GetUserData().nightTimeBrakeAlpha;
		}
		
	}
	

	void Update () 
	{
		// Input is read only when there is no car or the car accepts control; otherwise the light
		// fades toward its resting alpha.
		if(targetCar==null||targetCar.canControl)
		{
			if(CrossPlatformInputManager.GetButton("Jump"))
			{
				ToggleLight(true);
				return;

			}

			if(CrossPlatformInputManager.GetAxis("Vertical")!=0)
			{
				if(isRight)
				{
					if(CrossPlatformInputManager.GetAxis("Horizontal")>0)
					{
						ToggleLight(true);
						return;
					}
				}
				else
				{
					if(CrossPlatformInputManager.GetAxis("Horizontal")<0)
					{
						ToggleLight(true);
						return;
					}
				}
				
			}
		}
		ToggleLight(false);
	}

	void ToggleLight(bool lightFlag)
	{
		currentColor=sprender.color;
		if(lightFlag)
		{
			currentColor.a=Mathf.Lerp(currentColor.a,1,5*Time.deltaTime);
		}
		else
		{
			currentColor.a=Mathf.Lerp(currentColor.a,darkAlpha,5*Time.deltaTime);
		}
		sprender.color=currentColor;
	}
}
