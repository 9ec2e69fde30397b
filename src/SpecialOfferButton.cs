using UnityEngine;
using milaTor.Widget;

public class SpecialOfferButton : ZallalinComponent
{
    public string key;

	public int AddCoin;
    public bool removeAd;

    public void ClickBuy()
	{
        ZallalinSDK.Instance().BillItem(this,key);
	}

    /// <summary>
    /// Called back by ZallalinSDK after a successful purchase. It credits AddCoin and closes the
    /// panel.
    /// </summary>
    public override void BuySucceeded()
    {
        Main.Sington().GetUserData().money += AddCoin;
        Debug.Log("BuyOK");
        UITween.HideTween("SpecialPanel", true);
    }
}
