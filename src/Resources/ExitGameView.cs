// The view "ExitGame": the exit dialog that Main opens on Escape.
using UnityEngine;

public static class ExitGameView
{
	[ResourcesView ("ExitGame")]
	static GameObject Build ()
	{
		GameObject root = new GameObject ("ExitGame");
		ExitGame exit = root.AddComponent<ExitGame> ();
		Views.Button (root, "Yes", exit.Yes);
		Views.Button (root, "No", exit.No);
		Views.Button (root, "MoreGames", exit.ShowMoreGame);
		return root;
	}
}
