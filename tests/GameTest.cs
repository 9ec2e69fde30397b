// The base of every test: a clean engine (no objects, empty PlayerPrefs, data loaded afresh, bills
// unpaid and no ad ready), the example's scenes registered, and the log captured.
using System;
using System.IO;
using GameDataEditor;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (log);
		Host.Reset ();
		ZallalinSDK.TestPaid = ZallalinSDK.TestAdReady = false;
		GDEDataManager.Init ("gde_data", false);
		Scenes.Register ();
	}

	public void Dispose () { Console.SetOut (console); }

	protected static void Press (KeyCode key)
	{
		Host.PressKey (key);
		Host.Step ();
	}

	/// <summary>
	/// The level scene at the mode's level.
	/// </summary>
	protected static CarParkGameRule Level (int level, bool hard = false)
	{
		Main.Sington ().GetUserData ().inHardMode = hard;
		Main.Sington ().nowModeLevel = level;
		Host.LoadScene ("ingameDay");
		Host.Step ();
		return CarParkGameRule.single;
	}

	protected static string Text (string path) { return Host.Find (path).GetComponent<UnityEngine.UI.Text> ().text; }

	/// <summary>
	/// As a person does: waits (a second at most) for the object to show, then taps it.
	/// </summary>
	protected static void Click (string path)
	{
		for (int frames = 0; !Host.Click (Host.Find (path)); frames++) {
			Assert.True (frames < 50, "nothing to click at " + path);
			Host.Step ();
		}
		Host.Step ();
	}
}
