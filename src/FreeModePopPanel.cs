/*
 * Popup that shows the player's star progress toward the free-mode threshold and offers a
 * real-money unlock. Awake runs GameStartSet so the prefs are set up before Start fills in the
 * star texts. A successful purchase writes the unlock pref, hides the panel and refreshes the lock
 * images.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeModePopPanel : ZallalinComponent
{
    public Text destStar;
    public Text nowStar;
    public Text destStar2;
    public Text nowStar2;
    public Image ProsessSliderImage;
    public Text destStar3;
    public Text freeModeFriceText;
    public Text NowStarNum2;
    public GameObject LockFreemodeImage;
    public GameObject nomalFreemodeImage;
    public Text priceText;

    public string freeModePrice = "$3.99";
    public string freeModeKey = "FreeModeKey_6";



    private void Awake()
    {
        ModeInfo.GetSington().GameStartSet();
    }
    public void CheckFreeModeIsUnlock()
    {  
        // UnlockFreeMode is also true once the stars reach the threshold, so a player can be
        // unlocked without buying.
        if (!ModeInfo.GetSington().UnlockFreeMode)
        {
            LockFreemodeImage.SetActive(true);
            nomalFreemodeImage.SetActive(false);
        }
        else
        {
            LockFreemodeImage.SetActive(false);
            nomalFreemodeImage.SetActive(true);
        }

    }
	
	void Start () {
        FreshStarNumber();

	}
    public void HideFreePanel()
    {
        milaTor.Widget.UITween.HideTween("FreeModePanel", true);
    }
    public void FreshStarNumber()
    {
        int destStarNumber = ModeInfo.GetSington().unlockStarsNumber;
        int nowNumber = ModeInfo.GetSington().NowStarNumber();

        // With 20 stars and a threshold of 36, the labels read "20" and "/36".
        destStar.text = "/" + destStarNumber.ToString();
        nowStar.text = nowNumber.ToString();
        destStar2.text = "/" + destStarNumber.ToString();
        nowStar2.text = nowNumber.ToString();
        destStar3.text = destStarNumber.ToString();

        // Shows the fixed serialized string, not a price fetched from the store.
        freeModeFriceText.text = freeModePrice;
    }

    public void OnRealMoneyBuy()
    {
        ZallalinSDK.Instance().BillItem(this, freeModeKey);
    }


    public override void BuySucceeded()
    {
        // Writes the unlock pref directly; this is the same key the UnlockFreeMode setter uses.
        PlayerPrefs.SetInt(ModeInfo.GetSington().FreeModeIsUnLockPrefs, 1);
        HideFreePanel();
        CheckFreeModeIsUnlock();
    }

}
