/*
 * Drives one shop button that sells an unlock item record. FillInfo takes the record, switches the
 * available/unavailable flags from it, and picks the record to show and bill: the record named by
 * its firstPurchaseUnlock key if there is one (with a percent-off label), otherwise the record
 * itself. Icon, price, reward text and the GameObject name all come from that shown record. A
 * click bills its purchaseId. BuySucceeded fires the reward events, records the sale, reloads and
 * refills the item, then shows the reward tip; an armed flag can chain a tip panel and an item
 * animation after it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
using milaTor.Widget;
using UnityEngine.Events;
using System.Collections.Generic;

public class FirstPurchaseItem : ZallalinComponent
{
    /// <summary>
    /// Only when true does ShowItemAniamtorWithoutDelay open the tip panel and run the animation
    /// chain.
    /// </summary>
    public bool isOutletPanel;

    /// <summary>
    /// Read only by the log line in BuySucceeded.
    /// </summary>
    public bool removeAds = true;

    /// <summary>
    /// The record FillInfo was given; availability, the goodCount gate and the sale all use this
    /// one, not the promotional record.
    /// </summary>
    public GameDataEditor.GDEUnLockItemData item;
    /// <summary>
    /// The record that is displayed and billed; it is the same object as item when
    /// firstPurchaseUnlock is empty.
    /// </summary>
    public GameDataEditor.GDEUnLockItemData sellPromotionInfoItem;

    public Text promotionInfoValueText;
    public Text promotionInfoPriceText;
    public GameObject promotionInfoRoot;
    [SerializeField]
    private string offerInfoTrail = "% OFF";

    public List<GameObject> availableFlags = new List<GameObject>();
    public List<GameObject> unavailableFlags = new List<GameObject>();

    /// <summary>
    /// One slot per item type; SetIconState shows the matching slot and may swap the icon field to
    /// its Image.
    /// </summary>
    public List<ItemTypeIcon> iconTypes = new List<ItemTypeIcon>();
    [Serializable]
    public class ItemTypeIcon
    {
        public GameDataEditor.GDEItemTypeDataKeys type;
        public GameObject itemTypeRoot;
        public Image icon;

    }

    public Text addText;
    public Text priceText;
    public Image icon;
    /// <summary>
    /// Cached per Image and fetched again when icon points at another GameObject.
    /// </summary>
    ImageSpriteSizeSetter iconSpriteSizeSetter;

    public UnityEvent purchaseReward = new UnityEvent();
    /// <summary>
    /// When set, a click hands the item animation to the first-purchase reward tip instead of
    /// running it now, and the flag is cleared.
    /// </summary>
    public bool showedItemAniamtor;
    public UnityEvent ItemAniamtionInitEvenet = new UnityEvent();
    public UnityEvent ItemAniamtionEvenet = new UnityEvent();

    public void Start()
    {
        // Needs a Button on the same GameObject.
        gameObject.GetComponent<Button>().onClick.AddListener(OnPurchaseClick);
    }

    public void FillInfo(GameDataEditor.GDEUnLockItemData data)
    {
        item = data;


        if (this.promotionInfoPriceText != null)
        {
            promotionInfoPriceText.text = UnlockTypePanel.GetUsdPrice(item.usd);
        }


        // Availability comes from the given record, even when a promotional record is shown.
        var _available = Main.CheckUnlockItemsAvailable(item);
        SetAvailbale(_available);

        if (string.IsNullOrEmpty(data.firstPurchaseUnlock))
        {
            sellPromotionInfoItem = data;
            ToggleActive(promotionInfoRoot, false);
        }
        else
        {
            GDEDataExtensions.TryGetCustom(data.firstPurchaseUnlock, out sellPromotionInfoItem);
            // The offer label shows only when the item is available.
            ToggleActive(promotionInfoRoot, true && _available);

            if (promotionInfoValueText != null)
            {
                promotionInfoValueText.text = UnlockTypePanel.GetUsdPricePercentValue(sellPromotionInfoItem.usd,data.usd) + offerInfoTrail;
            }
        }


        if (iconTypes.Count > 0)
        {
            // Must run before the sprite is loaded, because it may replace icon.
            SetIconState(sellPromotionInfoItem);
        }

        icon.sprite = Resources.Load<Sprite>(sellPromotionInfoItem.firstPurchaseIcon);
        // Fetched again because SetIconState may have pointed icon at another Image.
        if (iconSpriteSizeSetter == null || iconSpriteSizeSetter.gameObject != icon.gameObject)
        {
            iconSpriteSizeSetter = icon.GetComponent<ImageSpriteSizeSetter>();
        }

        if (iconSpriteSizeSetter != null)
        {
            iconSpriteSizeSetter.CaculateSize();
        }
        else
        {
            // Without a size setter, the Image takes the sprite's own pixel size.
            icon.SetNativeSize(); 
        }


        priceText.text = UnlockTypePanel.GetUsdPrice(sellPromotionInfoItem.usd);
        // Cash packs show their coin count; every other type shows its info text.
        if (sellPromotionInfoItem.itemType.Key == GameDataEditor.GDEItemTypeDataKeys.CashPack.ToString())
        {
            addText.text = sellPromotionInfoItem.coin.ToString();
        }
        else
        {
            addText.text = sellPromotionInfoItem.info;
        }

        // BuySucceeded logs this name.
        gameObject.name = sellPromotionInfoItem.Key;
    }
    public void SetAvailbale(bool available)
    {
        ToggleActive(availableFlags, available);
        ToggleActive(unavailableFlags, !available);
    }
    static void ToggleActive(List<GameObject> list, bool flag)
    {
        UnlockTypePanel.ToggleOjectActive(list, flag);
    }

    static void ToggleActive(GameObject obj, bool flag)
    {
        UnlockTypePanel.ToggleOjectActive(obj, flag);
    }

    /// <summary>
    /// If several entries share a type, the last one wins because the loop doesn't stop at the
    /// first match. With no match, the current icon stays, and any entry not holding it is hidden.
    /// </summary>
    public void SetIconState(GameDataEditor.GDEUnLockItemData data)
    {

        Image image = null;
        for (int i = 0; i < iconTypes.Count; i++)
        {
            if (iconTypes[i].type.ToString() == data.itemType.Key)
            {
                image = iconTypes[i].icon;
            }
        }

        if (image != null)
        {
            icon = image;
        }
        else
        {
            image = icon;
        }


        for (int i = 0; i < iconTypes.Count; i++)
        {
            var isSelectedImage = iconTypes[i].icon == image;
            // SetActive is called only when the state differs.
            if (iconTypes[i].itemTypeRoot != null && iconTypes[i].itemTypeRoot.activeSelf != isSelectedImage)
            {
                iconTypes[i].itemTypeRoot.SetActive(isSelectedImage);
            }
            if (iconTypes[i].icon.gameObject.activeSelf != isSelectedImage)
            {
                iconTypes[i].icon.gameObject.SetActive(isSelectedImage);
            }
        }
    }

    public void OnPurchaseClick()
    {
        // A record with goodCount zero can't be billed, so the click does nothing.
        if (item.goodCount == 0)
            return;

        // The animation is deferred only while the singleton's FirstPurchaseReward is false.
        if (showedItemAniamtor && (!FirstPurchaseSingleton.instance.FirstPurchaseReward))
        {
            showedItemAniamtor = false;
            FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = ShowItemAniamtorWithoutCheck;
        }


        ZallalinSDK.Instance().BillItem(this, sellPromotionInfoItem.purchaseId);
    }
     

    
    public override void BuySucceeded()
    {
        var log = gameObject.name + "-> purchased _> Removead : " + removeAds;
        Debug.Log(log);


        // The init event and the reward event fire before the sale is recorded.
        if (ItemAniamtionInitEvenet != null)
        {
            ItemAniamtionInitEvenet.Invoke();
        }

        if (purchaseReward != null)
        {
            purchaseReward.Invoke();
        }


        Main.SellUnlockItems(item);
        // Reloaded by key after SellUnlockItems so that FillInfo shows the updated record.
        item = GDEDataExtensions.TryGetCustom<GameDataEditor.GDEUnLockItemData>(item.Key);
        FillInfo(item);
        FirstPurchaseSingleton.instance.ShowRewardTip();

    }


    public void ShowItemAniamtor()
    {
        if (!showedItemAniamtor)
            return;        
        ShowItemAniamtorWithoutCheck();        
    }
    
    [ContextMenu("ShowItemAniamtorWithoutDelay")]
    public void ShowItemAniamtorWithoutCheck()
    {
        // Waits 0.5 seconds through a DOTween delayed call.
        DOVirtual.DelayedCall(0.5f, () => { ShowItemAniamtorWithoutDelay(); });
    }

    void ShowItemAniamtorWithoutDelay()
    {
        if (!isOutletPanel)
        {
            return;
        }

        showedItemAniamtor = false;
        // Shows the current icon sprite in the tip; the animation waits until the tip panel hides.
        WidgetManager.Instance.Push(WidgetName.OutletsTipPanel, true, true, false, false);
        var tip = WidgetManager.Instance.GetWidget(WidgetName.OutletsTipPanel) as ItemsTipW;
        tip.SetIcons(new Sprite[] { icon.sprite });
        tip.OnHide.AddListener(AniamtorAfterTip);
    }

    [ContextMenu("AniamtorAfterTip")]
    void AniamtorAfterTip()
    {
        if (ItemAniamtionEvenet != null)
        {
            // Waits one second after the tip hides, then fires the animation event and plays the
            // "VS" sound.
            DOVirtual.DelayedCall(1f,()=> {
                ItemAniamtionEvenet.Invoke();
                MasterAudio.PlaySound("VS");
            });
        }
    }

}
