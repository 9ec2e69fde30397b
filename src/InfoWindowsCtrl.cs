using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message box. AddInfo opens one with a message and Yes/No (or OK alone); Yes or OK calls
/// the named method on the target, No another; where offered, the ad button plays a reward video
/// whose end calls a third.
/// </summary>
public class InfoWindowsCtrl : ZallalinComponent
{
	public Text message;
	public Text price;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject okButton;
	public GameObject watchAdButton;

	GameObject target;
	string yesMethod;
	string noMethod;
	string watchAdMethod;

	public static void AddInfo (GameObject target, string message, string yesMethod, bool okOnly, string noMethod = "", bool watchAd = false, int price = 0, string watchAdMethod = "")
	{
		InfoWindowsCtrl info = Instantiate (Resources.Load<GameObject> ("InfoWindows")).GetComponent<InfoWindowsCtrl> ();
		info.name = "InfoWindows";
		info.target = target;
		info.yesMethod = yesMethod;
		info.noMethod = noMethod;
		info.watchAdMethod = watchAdMethod;
		info.message.text = message;
		info.price.text = price.ToString ();
		info.price.gameObject.SetActive (price > 0);
		info.yesButton.SetActive (!okOnly);
		info.noButton.SetActive (!okOnly);
		info.okButton.SetActive (okOnly);
		info.watchAdButton.SetActive (watchAd && !okOnly);
	}

	public static void AddInfoNoAd ()
	{
		AddInfo (null, "No video is available now. Please try again later.", string.Empty, true);
	}

	public void OnYes ()
	{
		Close (yesMethod);
	}

	public void OnNo ()
	{
		Close (noMethod);
	}

	public void OnWatchAd ()
	{
		if (ZallalinSDK.Instance ().IsRewardAdReady ())
			ZallalinSDK.Instance ().WatchRewardAd (this);
		else {
			Close (null);
			AddInfoNoAd ();
		}
	}

	public override void OnRewardAdCompleted ()
	{
		Close (watchAdMethod);
	}

	void Close (string method)
	{
		Destroy (gameObject);
		if (target != null && !string.IsNullOrEmpty (method))
			target.SendMessage (method, SendMessageOptions.DontRequireReceiver);
	}
}
