// The base of every test: a clean engine (no objects, empty PlayerPrefs, data loaded afresh), the
// example's scenes registered, and the log captured.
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
		GDEDataManager.Init ("gde_data", false);
		Scenes.Register ();
	}

	public void Dispose () { Console.SetOut (console); }

	protected static void Press (KeyCode key)
	{
		Host.PressKey (key);
		Host.Step ();
	}

	protected static void Click (string path)
	{
		Assert.True (Host.Click (Host.Find (path)), "nothing to click at " + path);
		Host.Step ();
	}
}
