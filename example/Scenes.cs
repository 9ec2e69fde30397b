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
	/// The level scene: empty until the level's own issue builds it.
	/// </summary>
	static void IngameDay ()
	{
	}
}
