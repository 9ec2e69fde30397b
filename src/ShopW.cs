/*
 * Shop widget that adjusts to the top bar through its base class. It hides the CoinAdder tween
 * while shown and shows it again on hide.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class ShopW : WidgetConflictTopBarW {
	
	public ShopW()
	{
	}

	protected override void Awake()
	{
        base.Awake();
        OnShow.AddListener(OnShopShow);
        OnHide.AddListener(OnShopHide);
	}

    public void Start()
    {
      
    }

	void OnDestroy()
	{
		base.DestroyWidget ();
	}

    public void OnShopShow(){
        UITween.HideTween("CoinAdder");
    }
    public void OnShopHide(){
        UITween.ShowTween("CoinAdder");
    }
}
