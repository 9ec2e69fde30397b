// The shop, offer and tip panels that WidgetManager pushes by WidgetName.
using System.Globalization;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static class PanelsShop
{
	/// <summary>
	/// The cash packs and remove-ads under the root that moves below the top bar; the close
	/// button shows where there is no top bar.
	/// </summary>
	[ResourcesView ("ShopPanle")]
	static GameObject Shop ()
	{
		ShopW w = Panels.Panel<ShopW> (WidgetName.ShopPanle);
		GameObject root = Views.Add<Image> (w.gameObject, "Root").gameObject;
		w.panelRootAdjustTopAnchor = (RectTransform)root.transform;
		w.closeButton = Panels.PanelButton (w.gameObject, "Close", WidgetName.ShopPanle).gameObject;
		for (int i = 1; i <= 5; i++)
			CashButton (Views.Button (root, "CashPack" + i, null).gameObject, Panels.Item ("cashPackUnlock" + i), true);
		Views.Add<UsdRemoveADButton> (root, "RemoveAD");
		return w.gameObject;
	}

	/// <summary>
	/// A BuyCashButton selling the record's coins at its price, filled as the editor's FillInfo
	/// leaves it.
	/// </summary>
	public static BuyCashButton CashButton (GameObject go, GDEUnLockItemData data, bool clickBuys)
	{
		BuyCashButton cash = go.AddComponent<BuyCashButton> ();
		cash.key = data.purchaseId;
		cash.AddCoin = data.coin;
		cash.price = float.Parse (data.usd.Trim ('$', ' '), CultureInfo.InvariantCulture);
		if (clickBuys) {
			go.GetComponent<Button> ().onClick.AddPersistentListener (cash.ClickBuy);
			cash.addText = Views.Text (go, "Add");
			cash.priceText = Views.Text (go, "Price");
			cash.FillInfo ();
		}
		return cash;
	}

	/// <summary>
	/// The first-purchase offer: as the first paid purchase it brings the first-purchase reward
	/// tip (FirstPurchaseSingleton).
	/// </summary>
	[ResourcesView ("FirstPurchasePanel")]
	static GameObject FirstPurchase ()
	{
		FirstPurchaseW w = Panels.Panel<FirstPurchaseW> (WidgetName.FirstPurchasePanel);
		Offer (w, "specialOfferPack");
		return w.gameObject;
	}

	/// <summary>
	/// The cash packs at their first-purchase price: each pays its coins and shows the outlet tip.
	/// </summary>
	[ResourcesView ("OutletsPanel")]
	static GameObject Outlets ()
	{
		Widget w = Panels.Panel<Widget> (WidgetName.OutletsPanel);
		for (int i = 2; i <= 5; i++) {
			FirstPurchaseItem item = Offer (w, "cashPackUnlock" + i);
			item.isOutletPanel = item.showedItemAniamtor = true;
			item.purchaseReward.AddPersistentListener (CashButton (item.gameObject, item.sellPromotionInfoItem, false).BuySucceeded);
			item.purchaseReward.AddPersistentListener (item.ShowItemAniamtor);
		}
		return w.gameObject;
	}

	/// <summary>
	/// An offer item of the record (price, % off, sold-out flags), filled again from the data
	/// each time the panel shows.
	/// </summary>
	static FirstPurchaseItem Offer (Widget w, string key)
	{
		GameObject go = Views.Button (w.gameObject, key, null).gameObject;
		FirstPurchaseItem item = go.AddComponent<FirstPurchaseItem> ();
		item.icon = Views.Add<Image> (go, "Icon");
		item.addText = Views.Text (go, "Add");
		item.priceText = Views.Text (go, "Price");
		item.promotionInfoRoot = Views.Child (go, "Promotion");
		item.promotionInfoValueText = Views.Text (item.promotionInfoRoot, "Off");
		item.promotionInfoPriceText = Views.Text (item.promotionInfoRoot, "OldPrice");
		item.availableFlags.Add (item.priceText.gameObject);
		item.unavailableFlags.Add (Panels.Flag (go, "SoldOut"));
		GDEUnLockItemData data = Panels.Item (key);
		item.FillInfo (data);
		w.OnShow.AddPersistentListener<GDEUnLockItemData> (item.FillInfo, data);
		return item;
	}

	[ResourcesView ("FirstPurchaseTipPanel")]
	static GameObject FirstPurchaseTip ()
	{
		return Tip<FirstPurchaseTipW> (WidgetName.FirstPurchaseTipPanel);
	}

	[ResourcesView ("OutletsTipPanel")]
	static GameObject OutletsTip ()
	{
		return Tip<ItemsTipW> (WidgetName.OutletsTipPanel);
	}

	/// <summary>
	/// A reward tip: the intro, the bought item's icon and the reward that pops, under the
	/// "Congratulation" tween.
	/// </summary>
	static GameObject Tip<T> (WidgetName id) where T : ItemsTipW
	{
		T w = Panels.Panel<T> (id);
		GameObject congratulation = Views.Child (w.gameObject, "Congratulation");
		Views.ScaleTween (congratulation, "Congratulation");
		w.uiAnimation = Intro (congratulation);
		w.icons = new[] { Views.Add<Image> (congratulation, "Icon") };
		w.anims = new[] { Views.Add<GetRewardAnim> (congratulation, "Reward") };
		w.particl = new[] { Views.Child (w.gameObject, "Particle") };
		return w.gameObject;
	}

	static UiAnimation Intro (GameObject parent)
	{
		UiAnimation intro = Views.Add<UiAnimation> (parent, "Intro");
		intro.image = intro.gameObject.AddComponent<Image> ();
		return intro;
	}

	[ResourcesView ("RemoveAdTipPanel")]
	static GameObject RemoveAdTip ()
	{
		RemoveAdTipW w = Panels.Panel<RemoveAdTipW> (WidgetName.RemoveAdTipPanel);
		GameObject congratulation = Views.Child (w.gameObject, "Congratulation");
		Views.ScaleTween (congratulation, "Congratulation");
		w.uiAnimation = Intro (congratulation);
		w.anims = new[] { Views.Add<GetRewardAnim> (congratulation, "Reward") };
		return w.gameObject;
	}

	/// <summary>
	/// Remove ads for real money; a purchase or the close button pops the panel.
	/// </summary>
	[ResourcesView ("PurchaseRemoveAdPanel")]
	static GameObject PurchaseRemoveAd ()
	{
		Widget w = Panels.Panel<Widget> (WidgetName.PurchaseRemoveAdPanel);
		WidgetButton close = Panels.PanelButton (w.gameObject, "Close", WidgetName.PurchaseRemoveAdPanel);
		Views.Add<UsdRemoveADButton> (w.gameObject, "Buy").closeAdditionAction.AddPersistentListener (close.OnPopClick);
		return w.gameObject;
	}
}
