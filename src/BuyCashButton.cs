/*
 * Bills its product key through the SDK and, when the purchase succeeds, adds its coin amount to
 * the user's money.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyCashButton : ZallalinComponent {

	public string key;

	public int AddCoin;

	public bool removeAd;

	public Text addText;

	public float price;
	public Text priceText;


	public Image icon;
	public Image hotImage;
	// Use this for initialization
	void Start () 
	{
	
	}

	public void ClickBuy()
	{
		ZallalinSDK.Instance().BillItem(this,key);

	}

	public override void BuySucceeded()
	{
		Main.Sington().GetUserData().money+=AddCoin;
		Debug.Log("BuyOK");
	}

	/// <summary>
	/// Editor helper that fills the labels; a price of 1.5 shows as "$1.50".
	/// </summary>
	[ContextMenu("FillInfo")]
	public void FillInfo()
	{
		addText.text = AddCoin.ToString();
		priceText.text = "$" + price.ToString("f2");
	}
}
