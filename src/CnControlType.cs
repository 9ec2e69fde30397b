using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// The on-screen driving controls.
/// </summary>
public static class CnControlType
{
	/// <summary>
	/// Brings the controls back to rest, at a level's start and on resume, so no gas or steering
	/// held before the pause keeps acting.
	/// </summary>
	public static void PostFreashCtrl()
	{
		CrossPlatformInputManager.SetAxisZero("Vertical");
		CrossPlatformInputManager.SetAxisZero("Horizontal");
	}
}
