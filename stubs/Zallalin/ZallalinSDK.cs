// Stand-in for the Zallalin ads and billing SDK: interstitials are logged and do nothing else.
using UnityEngine;

public class ZallalinSDK
{
	public enum InterstitialAdsType { InterstitialHeyzapAds }

	static ZallalinSDK instance;

	public static ZallalinSDK Instance ()
	{
		if (instance == null)
			instance = new ZallalinSDK ();
		return instance;
	}

	public void ShowInterstitialAds (InterstitialAdsType type) { Debug.Log ("ZallalinSDK: interstitial " + type); }
}

/// <summary>
/// The base of the scripts that talk to the SDK.
/// </summary>
public class ZallalinComponent : MonoBehaviour { }
