// The scenes that the game loads, each built with the objects it holds for its jobs and their
// fields wired as the scene would have them. Engine scenes are not written; these builders stand
// in for them.
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Host.RegisterScene ("Loading", Loading);
		Host.RegisterScene ("Cover", Cover);
	}

	static void Loading ()
	{
	}

	/// <summary>
	/// The first scene makes the singletons that live across scenes.
	/// </summary>
	static void Cover ()
	{
		Main.Sington ();
		ModeInfo.GetSington ();
	}
}
