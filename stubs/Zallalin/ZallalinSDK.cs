// Stand-in for the Zallalin ads and billing SDK: interstitials, banners and house ads are logged
// and do nothing else; a bill is answered unpaid and no reward ad is ever ready, unless a test
// sets TestPaid or TestAdReady.
using UnityEngine;

public class ZallalinSDK
{
	public enum InterstitialAdsType { InterstitialHeyzapAds }

	/// <summary>
	/// Test-only: bills are answered paid (the buyer's BuySucceeded is called once a bill).
	/// </summary>
	public static bool TestPaid;
	/// <summary>
	/// Test-only: a reward ad is ready, and watching it completes.
	/// </summary>
	public static bool TestAdReady;

	static ZallalinSDK instance;

	public static ZallalinSDK Instance ()
	{
		if (instance == null)
			instance = new ZallalinSDK ();
		return instance;
	}

	/// <summary>
	/// No interstitial ever opens.
	/// </summary>
	public bool isAdmobInterstitialOpen { get { return false; } }

	public void ShowInterstitialAds (InterstitialAdsType type) { Debug.Log ("ZallalinSDK: interstitial " + type); }

	public void BillItem (ZallalinComponent target, string purchaseId)
	{
		Debug.Log ("ZallalinSDK: bill " + purchaseId + (TestPaid ? " (paid)" : " (unpaid)"));
		if (TestPaid)
			target.BuySucceeded ();
	}

	public bool IsRewardAdReady () { return TestAdReady; }

	public void WatchRewardAd (ZallalinComponent target)
	{
		Debug.Log ("ZallalinSDK: reward ad " + (TestAdReady ? "watched" : "not ready"));
		if (TestAdReady)
			target.OnRewardAdCompleted ();
	}

	public void CloseHouseAdAllTheTime () { Debug.Log ("ZallalinSDK: house ads closed"); }

	public void CloseAdMobeInterstitialAllTheTime () { Debug.Log ("ZallalinSDK: interstitials closed"); }

	public void CloseAdMobeBannerAllTheTime () { Debug.Log ("ZallalinSDK: banners closed"); }
}

/// <summary>
/// The base of the scripts that talk to the SDK; it calls them back when a bill is paid or a
/// reward ad watched.
/// </summary>
public class ZallalinComponent : MonoBehaviour
{
	public virtual void BuySucceeded () { }

	public virtual void OnRewardAdCompleted () { }
}
