// The scenes that the game loads, each built with the objects it holds for its jobs and their
// fields wired as the scene would have them. Engine scenes are not written; these builders stand
// in for them.
using UnityEngine;

public static partial class Scenes
{
	public static void Register ()
	{
		Host.RegisterScene ("Loading", Loading);
		Host.RegisterScene ("Cover", Cover);
		Host.RegisterScene ("Garage", Garage);
		Host.RegisterScene ("Shop", Shop);
		Host.RegisterScene ("SceneSelect", SceneSelect);
		Host.RegisterScene ("ingameDay", IngameDay);
	}

	/// <summary>
	/// The fail panel's skip-level-by-ad button: it shows only where a next level is locked
	/// outside free and mission modes; an ad watched unlocks that level and starts it.
	/// </summary>
	internal static GameObject SkipLevelButton (GameObject parent)
	{
		RewardWatchAdButton ad = Views.Add<RewardWatchAdButton> (parent, "SkipLevel");
		ad.gameObject.AddComponent<WatchADsToSkipLevel> ().watchADToSkipLevel = ad;
		return ad.gameObject;
	}
}
