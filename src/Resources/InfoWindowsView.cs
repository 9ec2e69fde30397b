// The view "InfoWindows": the message box that InfoWindowsCtrl opens.
using UnityEngine;
using UnityEngine.UI;

public static class InfoWindowsView
{
	[ResourcesView ("InfoWindows")]
	static GameObject Build ()
	{
		GameObject root = new GameObject ("InfoWindows");
		InfoWindowsCtrl info = root.AddComponent<InfoWindowsCtrl> ();
		info.message = Views.Child (root, "Message").AddComponent<Text> ();
		info.yesButton = Views.Button (root, "Yes", info.OnYes).gameObject;
		// The price text is a child of Yes, so an OK-only box, which hides Yes, hides the price
		// too.
		info.price = Views.Child (info.yesButton, "Price").AddComponent<Text> ();
		info.noButton = Views.Button (root, "No", info.OnNo).gameObject;
		// OK is wired to OnYes, so an OK-only box calls the yes method.
		info.okButton = Views.Button (root, "OK", info.OnYes).gameObject;
		info.watchAdButton = Views.Button (root, "WatchAd", info.OnWatchAd).gameObject;
		return root;
	}
}
