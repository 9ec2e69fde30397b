// The start: the host's part of the engine. It registers the scenes, loads the first one, then
// runs the frame loop and reads commands from standard input until they end or the game quits.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Printed once at start-up and again for any unknown command.
	/// </summary>
	public const string Usage = "commands: click PATH | key KEY | axis NAME V | wait SECONDS | show [PATH] | menu PATH NAME | quit";

	public static int Main (string[] args)
	{
		Host.Reset ();
		// Seeding from the tick count makes each run's random values differ.
		UnityEngine.Random.InitState (Environment.TickCount);
		Host.PrefsFile = Path.Combine (AppContext.BaseDirectory, "game.prefs.json");
		Scenes.Register ();
		Host.LoadScene ("Cover");
		Host.Step ();
		Console.WriteLine ("Scene " + Application.loadedLevelName + ". " + Usage);
		string line;
		// Quit is checked before each read, so a quit command stops the loop without waiting for
		// another line; a null from ReadLine means standard input has ended.
		while (!Host.QuitRequested && (line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line.Length > 0)
				Run (line);
		}
		// Preferences are saved on both exit paths.
		PlayerPrefs.Save ();
		Console.WriteLine (Host.QuitRequested ? "The game quit." : "End of input.");
		return 0;
	}

	static void Run (string line)
	{
		// The line splits at its first space only, so "axis Horizontal 0.5" gives the command
		// "axis" and the argument "Horizontal 0.5"; with no space, the argument is empty.
		string[] words = line.Split (new[] { ' ' }, 2);
		string arg = words.Length > 1 ? words [1].Trim () : "";
		switch (words [0]) {
		case "click":
			Console.WriteLine (Host.Click (Host.Find (arg)) ? "clicked " + arg : "nothing to click at " + arg);
			Host.Step ();
			break;
		case "key":
			KeyCode key;
			// Key names match case-insensitively; an unknown key returns before any frame step.
			if (!Enum.TryParse (arg, true, out key)) {
				Console.WriteLine ("unknown key " + arg);
				return;
			}
			Host.PressKey (key);
			Host.Step ();
			break;
		case "axis":
			string[] axis = arg.Split (' ');
			float value;
			// The invariant culture makes "0.5" parse the same under every locale.
			if (axis.Length != 2 || !float.TryParse (axis [1], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
				Console.WriteLine ("axis NAME V");
				return;
			}
			Host.SetAxis (axis [0], value);
			Host.Step ();
			break;
		case "wait":
			float seconds;
			if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Console.WriteLine ("wait SECONDS");
				return;
			}
			// No separate step follows, unlike the input commands.
			Host.RunSeconds (seconds);
			break;
		case "show":
			Show (arg);
			break;
		case "menu":
			// Paths and command names may hold spaces: the first split that names both runs.
			bool ran = false;
			// With "menu A B C", the path "A" with command "B C" is tried first, then "A B" with
			// "C"; the loop stops at the first success. With no space, IndexOf gives -1 and
			// nothing runs.
			for (int cut = arg.IndexOf (' '); cut > 0 && !ran; cut = arg.IndexOf (' ', cut + 1)) {
				GameObject target = Host.Find (arg.Substring (0, cut));
				ran = target != null && Host.RunMenu (target, arg.Substring (cut + 1));
			}
			Console.WriteLine (ran ? "ran " + arg : "no menu command " + arg);
			// A frame is stepped even when no command ran.
			Host.Step ();
			break;
		case "quit":
			Application.Quit ();
			break;
		default:
			Console.WriteLine (Usage);
			break;
		}
	}

	static void Show (string path)
	{
		Console.WriteLine ("Scene " + Application.loadedLevelName + ", time " + Time.time.ToString ("0.00", CultureInfo.InvariantCulture));
		if (path.Length > 0) {
			GameObject go = Host.Find (path);
			if (go == null)
				Console.WriteLine ("nothing at " + path);
			else
				Show (go.transform, 0);
			return;
		}
		// With no path, every root's tree is printed.
		foreach (GameObject root in Host.Roots ())
			Show (root.transform, 0);
	}

	static void Show (Transform t, int depth)
	{
		StringBuilder sb = new StringBuilder ();
		// Each depth level indents two spaces.
		sb.Append (' ', depth * 2).Append (t.name);
		if (!t.gameObject.activeSelf)
			sb.Append (" (inactive)");
		// The check uses the local position, but the printed value is the world position.
		if (t.localPosition != Vector3.zero)
			sb.Append (" at ").Append (t.position);
		if (t.localScale != Vector3.one)
			sb.Append (" scale ").Append (t.localScale);
		Renderer look = t.GetComponent<Renderer> ();
		if (look != null && look.sharedMaterial != null && look.sharedMaterial.mainTexture != null)
			sb.Append (" texture ").Append (look.sharedMaterial.mainTexture.name);
		UnityEngine.UI.Text text = t.GetComponent<UnityEngine.UI.Text> ();
		if (text != null)
			sb.Append (" \"").Append (text.text).Append ('"');
		sb.Append (" [");
		Component[] parts = t.GetComponents<Component> ();
		// Index 0 is skipped because Unity always lists the Transform first.
		for (int i = 1; i < parts.Length; i++)
			sb.Append (i > 1 ? ", " : "").Append (parts [i].GetType ().Name);
		sb.Append ("]");
		Console.WriteLine (sb);
		foreach (Transform c in t)
			Show (c, depth + 1);
	}
}
