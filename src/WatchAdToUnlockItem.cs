/*
 * Drives a popup offering to unlock something by buying it or by watching a rewarded ad. Callers
 * open it through the static AddInfo, passing the object to notify and the message names; the
 * chosen action reaches that object through SendMessage and then closes the popup. The ad button's
 * sprite is refreshed every frame from ad readiness.
 */
using UnityEngine;
using UnityEngine.UI;


public class WatchAdToUnlockItem : ZallalinComponent
{
	static WatchAdToUnlockItem sington;

	public Text info;
	public Transform body;
	public GameObject messTarget;
	public string buyFunction;
    // mess when chose watch ad
	public string watchadFunction;

	public Text itembuyText;

	public Image buttonimage;
	public Sprite noad;
	public Sprite havead;


	public void OnBuy()
	{
		messTarget.SendMessage(buyFunction);

		Close();
	}

	void Update()
	{
		if(ZallalinSDK.Instance().IsRewardAdReady())
		{
			buttonimage.sprite =  havead;
		}else
		{
			buttonimage.sprite = noad;
		}
	}

    public void OnWatchAd()
    {
        // An empty message name turns off the ad route; with no ad ready, a no-ad notice appears
        // instead.
        if(watchadFunction != string.Empty)
		{
            if(ZallalinSDK.Instance().IsRewardAdReady())
            {
                ZallalinSDK.Instance().WatchRewardAd(this);
            }else
            {
                InfoWindowsCtrl.AddInfoNoAd();
            }
		}
    }

	public override void OnRewardAdCompleted ()
	{
        messTarget.SendMessage(watchadFunction);
		Close();
	}

	public void Close()
	{
		milaTor.Widget.UITween.SetTweenHide("WatchAdToUnlockItem");
	}



	public static void CloseInfo()
	{
		if (sington != null) 
		{
			milaTor.Widget.UITween.SetTweenHide("WatchAdToUnlockItem");
		}
	}

	/// <summary>
	/// The first call finds the popup and keeps it statically; later calls reuse it and set it as
	/// tween target. Both paths reset scale and position and store texts and message names.
	/// </summary>
	public static void AddInfo(GameObject target,string info,string itemtext = "",string buyFunction = "",string watchadFunction = "")
	{
		if(sington != null)
		{
			milaTor.Widget.UITween.SetTweenTarget("WatchAdToUnlockItem");

			sington.transform.localScale = Vector3.one;
			sington.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
			sington.itembuyText.text = itemtext;
			sington.info.text = info;
			
			sington.messTarget = target;
			sington.buyFunction = buyFunction;
			sington.watchadFunction = watchadFunction;
		}else
		{
			sington = FindObjectOfType<WatchAdToUnlockItem>().GetComponent<WatchAdToUnlockItem>();

			sington.transform.localScale = Vector3.one;
			sington.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

			sington.itembuyText.text = itemtext;
			sington.info.text = info;

			sington.messTarget = target;
			sington.buyFunction = buyFunction;
			sington.watchadFunction = watchadFunction; 
		}
	}

}
