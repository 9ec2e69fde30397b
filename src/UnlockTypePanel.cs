/*
 * Presents the ways an item can be unlocked (coins, gold, a rewarded ad, a dollar purchase or a
 * gift) and carries out the one the player picks. Callers first pass an unlock item and callbacks
 * through SetUnlockType or SetUnlockData. Each method's button root is then shown, or its mask
 * root when unavailable, depending on the item's unlock-type key. Button handlers fire optional
 * analytics actions, then pay with in-game money or go through ZallalinSDK, whose results arrive
 * through the BuySucceeded and OnRewardAdCompleted overrides. Every successful path ends in
 * UnlockSuccess, which runs the callbacks in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class UnlockTypePanel : ZallalinComponent {

    #region Static

    /// <summary>
    /// GetUsdPrice puts this prefix on display prices; usdPriceSigner is the bare sign that is
    /// stripped before reformatting or parsing.
    /// </summary>
    private const string usdPriceHeader = "$ ";
    private const string usdPriceSigner = "$";
    #endregion Static

    /// <summary>
    /// Panel Data
    /// </summary>
    public Action successCallback;

    /// <summary>
    /// True while successCallbackAfterFirstpurchase is still pending. SetUnlockSuccessCallback sets
    /// it, and whichever of UnlockSuccess or UnLockByPurchassItem takes charge of that callback
    /// clears it, so only one of them handles it.
    /// </summary>
    [GameDataEditor.ReadOnly]
    private bool checkCallbackAfterFirstPurchase = false;
    public Action successCallbackAfterFirstpurchase;

    [Header("Datas And Items")]
    public string analyticsKeyWord = string.Empty;

    /// <summary>
    /// The item being unlocked. Its unlockType key decides which method roots appear, and its coin,
    /// gold, usd and purchaseId values drive the prices and the payment.
    /// </summary>
    public GDEUnLockItemData unLockItem = new GDEUnLockItemData();

    /// <summary>
    /// Runs after successCallback on every successful unlock; exceptions it throws are logged, not
    /// passed on.
    /// </summary>
    public UnityEngine.Events.UnityEvent successAdditionAction = new UnityEngine.Events.UnityEvent();
    public GameObject unlockTypesRoot;
    public GameObject unlockTypeMaskRoot;

    [Header("Coin Items")]
    public Text coinPriceText;

    public GameObject coinUnlockRoot;
    public GameObject coinUnlockMaskRoot;

    public Action coinClickAnalyticsAction;
    public Action coinSuccessAnalyticsAction;

    [Header("Watch Ad Items")]
    public GameObject watchUnlockRoot;

    public GameObject watchUnlockMaskRoot;
    /// <summary>
    /// Extra action run together with the watch-ad click analytics, before the ad readiness check.
    /// </summary>
    public Action watchAdClickAdditionAction;

    public Action watchAdClickAnalyticsAction;
    public Action watchAdSuccessAnalyticsAction;

    public Text dollarPrice;

    public GameObject dollarUnlockRoot;
    public GameObject dollarUnlockMaskRoot;
    [Header("Dollar Items")]
    public bool dollarPurchaseRemoveAd = true;

    public Action dollarClickAnalyticsAction;
    public Action dollarSuccessAnalyticsAction;

    [Header("Gift Items")]
    public GameObject giftUnlockRoot;

    public GameObject giftUnlockMaskRoot;

    [Header("Gold Items")]
    public Text goldPriceText;

    public GameObject goldUnlockRoot;
    public GameObject goldUnlockMaskRoot;

    public Action goldClickAnalyticsAction;
    public Action goldSuccessAnalyticsAction;

    #region Inspector Set Table Item

    /// <summary>
    /// availableFlag is the inverse of itemData.isunlock, so an item that is already unlocked shows
    /// mask roots instead of active buttons.
    /// </summary>
    public void SetUnlockData<T>(T itemData, Action unlockSuccessCallback = null, Action callbackAfterFirstpurchase = null) where T : IGDEData, IGDEPropertyIsunlock, IGDEPropertyUnLockItem
    {
        SetUnlockType(itemData.unLockItem, unlockSuccessCallback, !itemData.isunlock, callbackAfterFirstpurchase);
    }

    #endregion Inspector Set Table Item

    #region Inspector Set Item

    /// <summary>
    /// A null unLockItem keeps the current one, but both callbacks are always replaced, even by
    /// null.
    /// </summary>
    public void SetUnlockType(GDEUnLockItemData unLockItem, Action unlockSuccessCallback = null, bool availableFlag = true, Action callbackAfterFirstpurchase = null)
    {
        if (unLockItem != null)
        {
            this.unLockItem = unLockItem;
        }
        SetUnlockSuccessCallback(unlockSuccessCallback, callbackAfterFirstpurchase);
        SetUnlockType(availableFlag);
    }

    public void SetAvailable(bool available)
    {
        SetUnlockType(available);
    }

    public void SetUnlockType(bool availableFlag = true)
    {
        SetUnlockType(unLockItem.unlockType.Key, availableFlag);
    }

    /// <summary>
    /// For each method, its root is shown when the key allows that method and availableFlag is
    /// true, and its mask root when the key allows it and availableFlag is false. Methods the key
    /// excludes have both hidden. For example, a key allowing only coins with availableFlag false
    /// shows coinUnlockMaskRoot alone among the method roots.
    /// </summary>
    public void SetUnlockType(string unlockType, bool availableFlag = true)
    {
        ToggleOjectActive(unlockTypesRoot, availableFlag);
        ToggleOjectActive(unlockTypeMaskRoot, !availableFlag);

        // Price text is refreshed only for methods the key allows; the others keep their previous
        // text.
        bool coinUnlock = CoinUnlockAvailable(unlockType);
        if (coinUnlock)
        {
            UpdateCoinPriceText();
        }
        ToggleOjectActive(coinUnlockRoot, coinUnlock && availableFlag);
        ToggleOjectActive(coinUnlockMaskRoot, coinUnlock && !availableFlag);

        bool watchUnlock = WatchUnlockAvailable(unlockType);
        ToggleOjectActive(watchUnlockRoot, watchUnlock && availableFlag);
        ToggleOjectActive(watchUnlockMaskRoot, watchUnlock && !availableFlag);

        bool dollarUnlock = DollarUnlockAvailable(unlockType);
        if (dollarUnlock)
        {
            UpdateDollarPriceText();
        }
        ToggleOjectActive(dollarUnlockRoot, dollarUnlock && availableFlag);
        ToggleOjectActive(dollarUnlockMaskRoot, dollarUnlock && !availableFlag);

        bool giftUnlock = GiftUnlockAvailable(unlockType);
        ToggleOjectActive(giftUnlockRoot, giftUnlock && availableFlag);
        ToggleOjectActive(giftUnlockMaskRoot, giftUnlock && !availableFlag);

        bool goldUnlock = GoldUnlockAvailable(unlockType);
        if (goldUnlock)
        {
            UpdateGoldPriceText();
        }
        ToggleOjectActive(goldUnlockRoot, goldUnlock && availableFlag);

        ToggleOjectActive(goldUnlockMaskRoot, goldUnlock && !availableFlag);
    }

    public void SetUnlockSuccessCallback(Action unlockSuccessCallback, Action callbackAfterFirstpurchase = null)
    {
        successCallback = unlockSuccessCallback;
        successCallbackAfterFirstpurchase = callbackAfterFirstpurchase;
        // The after-first-purchase path is armed only when that callback is non-null.
        checkCallbackAfterFirstPurchase = successCallbackAfterFirstpurchase != null;
    }

    public void SetUnlockAnalyticsAction(Action coinClickAction, Action coinSuccessAction
        , Action watchClickAdAction, Action watchSuccessAdAction
        , Action dollarClickAction, Action dollarSuccessAction
        , Action goldClickAction, Action goldSuccessAction)
    {
        coinClickAnalyticsAction = coinClickAction;
        coinSuccessAnalyticsAction = coinSuccessAction;

        watchAdClickAnalyticsAction = watchClickAdAction;
        watchAdSuccessAnalyticsAction = watchSuccessAdAction;

        dollarClickAnalyticsAction = dollarClickAction;
        dollarSuccessAnalyticsAction = dollarSuccessAction;

        goldClickAnalyticsAction = goldClickAction;
        goldSuccessAnalyticsAction = goldSuccessAction;
    }

    /// <summary>
    /// The lambdas read the analyticsKeyWord field when they run, not when they are built, so later
    /// writes to the field change what they log. The last argument names the method, for example
    /// "ByCoins". A null or empty keyword clears all eight analytics actions.
    /// </summary>
    public void SetUnlockAnalyticsAction(string keyword)
    {
        analyticsKeyWord = keyword;
        if (!string.IsNullOrEmpty(analyticsKeyWord))
        {
            SetUnlockAnalyticsAction(
            () =>
            {
                AnalyticsEvent.LogUnlockItemClickEvent(analyticsKeyWord, string.Empty, "ByCoins");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemSuccessEvent(analyticsKeyWord, string.Empty, "ByCoins");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemClickEvent(analyticsKeyWord, string.Empty, "ByWatch Ad");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemSuccessEvent(analyticsKeyWord, string.Empty, "ByWatch Ad");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemClickEvent(analyticsKeyWord, string.Empty, "ByDollar");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemSuccessEvent(analyticsKeyWord, string.Empty, "ByDollar");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemClickEvent(analyticsKeyWord, string.Empty, "ByGold");
            },
            () =>
            {
                AnalyticsEvent.LogUnlockItemSuccessEvent(analyticsKeyWord, string.Empty, "ByGold");
            });
        }
        else
        {
            SetUnlockAnalyticsAction(null, null, null, null, null, null, null, null);
        }
    }

    public void UpdatePriceTexts()
    {
        UpdateDollarPriceText();
        UpdateCoinPriceText();
        UpdateGoldPriceText();
    }

    /// <summary>
    /// GetUsdPrice normalises unLockItem.usd, so "$1.99" is displayed as "$ 1.99".
    /// </summary>
    public void UpdateDollarPriceText()
    {
        if (dollarPrice != null)
        {
            dollarPrice.text = GetUsdPrice(unLockItem.usd);
        }
    }

    public void UpdateCoinPriceText()
    {
        if (coinPriceText != null)
        {
            coinPriceText.text = unLockItem.coin.ToString();
        }
    }

    public void UpdateGoldPriceText()
    {
        if (goldPriceText != null)
        {
            goldPriceText.text = unLockItem.gold.ToString();
        }
    }

    #endregion Inspector Set Item

    #region Unlock Methods

    /// <summary>
    /// Only forwards to TopBarW.instance.OnFirstPuechaseClick. Any exception there, including one
    /// from a missing instance, is logged and swallowed, and UnlockSuccess is not called here.
    /// </summary>
    public void UnLockByOnGift()
    {
        Debug.Log("UnLockByOnGift : " + Time.time);
        try
        {
            TopBarW.instance.OnFirstPuechaseClick();
        }
        catch(Exception e)
        {
            Debug.LogError(string.Format("UnLockByOnGift Error: {0}", e));
        }
    }

    public void UnLockByCashBuy()
    {
        UnLockByCashOrGold(false);
    }

    public void UnLockByGoldBuy()
    {
        UnLockByCashOrGold(true);
    }

    /// <summary>
    /// Shared coin and gold path: isGoldMoney picks which analytics actions run and which balance
    /// Main checks and charges.
    /// </summary>
    private void UnLockByCashOrGold(bool isGoldMoney)
    {
        // The click analytics sit in a try so that a failing analytics action cannot block the
        // purchase.
        try
        {
            InvokeAction(isGoldMoney ? goldClickAnalyticsAction : coinClickAnalyticsAction);
        }
        catch(Exception e)
        {
            Debug.LogError("Invoke Click Action Error:" + e.Message);
        }

        // Main.PayMoeny runs before the success analytics and UnlockSuccess. On a shortfall
        // neither runs, and a dialog is shown instead.
        if (Main.CheckEnoughtMoney(unLockItem, isGoldMoney))
        {
            Main.PayMoeny(unLockItem, true, isGoldMoney);
            InvokeAction(isGoldMoney ? goldSuccessAnalyticsAction : coinSuccessAnalyticsAction);
            UnlockSuccess();
        }
        else
        {
            if (isGoldMoney)
            {
                ShowNoEnoughGold();
            }
            else
            {
                ShowNoEnoughCoinsDialog();
            }
        }
    }

    private void ShowNoEnoughCoinsDialog()
    {
        // The dialog receives this GameObject and the name of this component's GoShop method,
        // which pushes the shop widget.
        InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough coins!?", "GoShop", false);
    }

    public void ShowNoEnoughGold()
    {
        InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough golds!", string.Empty, true);
    }

    public void GoShop()
    {
        WidgetManager.Instance.Push(WidgetName.ShopPanle, true, true, false, false);
    }

    public void UnLockByPurchassItem()
    {
        try
        {
            InvokeAction(dollarClickAnalyticsAction);
        }catch(Exception e)
        {
            Debug.LogError("Invoke Click Action Error:" + e.Message);
        }

        // When a post-first-purchase callback is pending and the first-purchase reward has not yet
        // been given, the flag is cleared here and the callback is handed to
        // FirstPurchaseSingleton as actionAfterFirstRewardTip. UnlockSuccess then skips it, and it
        // runs from that singleton instead. This has to happen before BillItem starts the
        // purchase.
        if(checkCallbackAfterFirstPurchase && !FirstPurchaseSingleton.instance.FirstPurchaseReward)
        {
            checkCallbackAfterFirstPurchase = false;
            FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = CheckActionAfterFirstPurchase;
        }

        // This component is passed to the SDK, and the purchase result comes back through the
        // BuySucceeded override.
        ZallalinSDK.Instance().BillItem(this, unLockItem.purchaseId);
    }

    /// <summary>
    /// If UnLockByPurchassItem already handed the callback to FirstPurchaseSingleton, the flag is
    /// false here, so UnlockSuccess leaves it to the singleton.
    /// </summary>
    public override void BuySucceeded()
    {
        InvokeAction(dollarSuccessAnalyticsAction);
        if(dollarPurchaseRemoveAd){
        }
        UnlockSuccess();
        FirstPurchaseSingleton.instance.ShowRewardTip();
    }

    private void CheckActionAfterFirstPurchase()
    {
        InvokeAction(successCallbackAfterFirstpurchase);
    }

    /// <summary>
    /// Both click actions share one try, so if the analytics action throws,
    /// watchAdClickAdditionAction is skipped, but the ad check still runs.
    /// </summary>
    public void UnLockByWatchAd()
    {
        try
        {
            InvokeAction(watchAdClickAnalyticsAction);
            InvokeAction(watchAdClickAdditionAction);
        }catch(Exception e)
        {
            Debug.LogError("Invoke Click Action Error:" + e.Message);
        }

        // Without a ready ad nothing unlocks and the no-ad dialog is shown; with one, the reward
        // result arrives through OnRewardAdCompleted.
        if (ZallalinSDK.Instance().IsRewardAdReady())
        {
            ZallalinSDK.Instance().WatchRewardAd(this);
        }
        else
        {
            ShowNoAdDialog();
        }
    }

    public void ShowNoAdDialog()
    {
        InfoWindowsCtrl.AddInfoNoAd();
    }

    public override void OnRewardAdCompleted()
    {
        InvokeAction(watchAdSuccessAnalyticsAction);
        UnlockSuccess();
    }

    /// <summary>
    /// Common end of every successful unlock, in this order: pass unLockItem to
    /// Main.SellUnlockItems when it is not empty, call successCallback (only logged when null), run
    /// successAdditionAction with its exceptions logged, then the post-first-purchase callback if
    /// still pending. An exception from successCallback is not caught here, so the later steps
    /// would not run.
    /// </summary>
    public void UnlockSuccess()
    {
        if (!unLockItem.IsNullOrEmpty())
        {
            Main.SellUnlockItems(unLockItem);
        }

        if (successCallback != null)
        {
            successCallback();
        }
        else
        {
            Debug.LogError("Success Callback is null");
        }

        try
        {
            successAdditionAction.Invoke();
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }

        // The flag is cleared before the call, so a later UnlockSuccess will not run the callback
        // a second time.
        if (checkCallbackAfterFirstPurchase)
        {
            checkCallbackAfterFirstPurchase = false;
            CheckActionAfterFirstPurchase();
        }
    }

    #endregion Unlock Methods

    #region Static Methods

    public static void ToggleOjectActive<T>(List<T> list, bool flag) where T : Component
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            ToggleOjectActive<T>(list[i], flag);
        }
    }

    /// <summary>
    /// The params overloads accept loose arguments. A null or empty array does nothing, and null
    /// entries are skipped by the single-object overload.
    /// </summary>
    public static void ToggleOjectActive<T>(bool flag, params T[] objs) where T : Component
    {
        if (objs == null || objs.Length == 0)
        {
            return;
        }
        for (int i = 0; i < objs.Length; i++)
        {
            ToggleOjectActive<T>(objs[i], flag);
        }
    }

    public static void ToggleOjectActive<T>(T obj, bool flag) where T : Component
    {
        if (obj != null && obj.gameObject.activeSelf != flag)
        {
            obj.gameObject.SetActive(flag);
        }
    }

    public static void ToggleOjectActive(List<GameObject> list, bool flag)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            ToggleOjectActive(list[i], flag);
        }
    }

    public static void ToggleOjectActive(bool flag, params GameObject[] objs)
    {
        if (objs == null || objs.Length == 0)
        {
            return;
        }
        for (int i = 0; i < objs.Length; i++)
        {
            ToggleOjectActive(objs[i], flag);
        }
    }

    /// <summary>
    /// Calls SetActive only when activeSelf differs from flag, and ignores null.
    /// </summary>
    public static void ToggleOjectActive(GameObject obj, bool flag)
    {
        if (obj != null && obj.activeSelf != flag)
        {
            obj.SetActive(flag);
        }
    }

    public static void ToggleButtonInteractable(List<Button> list, bool flag)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            ToggleButtonInteractable(list[i], flag);
        }
    }

    /// <summary>
    /// Sets interactable only when it differs from flag; null buttons are ignored.
    /// </summary>
    public static void ToggleButtonInteractable(Button btn, bool flag)
    {
        if (btn != null && btn.interactable != flag)
        {
            btn.interactable = flag;
        }
    }

    /// <summary>
    /// The Coin, WatchAd, Dollar, Gift and Gold pairs below all delegate to UnlockTypeAvailable or
    /// OnlyUnlockTypeAvailable, taking either the data object or its Key string.
    /// </summary>
    public static bool CoinUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Coin);
    }

    public static bool CoinUnlockAvailable(string unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Coin);
    }

    public static bool WatchUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.WatchAd);
    }

    public static bool WatchUnlockAvailable(string unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.WatchAd);
    }

    public static bool DollarUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Dollar);
    }

    public static bool DollarUnlockAvailable(string unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Dollar);
    }

    public static bool GiftUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gift);
    }

    public static bool GiftUnlockAvailable(string unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gift);
    }

    public static bool GoldUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gold);
    }

    public static bool GoldUnlockAvailable(string unlockType)
    {
        return UnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gold);
    }

    public static bool OnlyCoinUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Coin);
    }

    public static bool OnlyCoinUnlockAvailable(string unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Coin);
    }

    public static bool OnlyWatchUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.WatchAd);
    }

    public static bool OnlyWatchUnlockAvailable(string unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.WatchAd);
    }

    public static bool OnlyDollarUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Dollar);
    }

    public static bool OnlyDollarUnlockAvailable(string unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Dollar);
    }

    public static bool OnlyGiftUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gift);
    }

    public static bool OnlyGiftUnlockAvailable(string unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gift);
    }

    public static bool OnlyGoldUnlockAvailable(GDEUnlockTypeData unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gold);
    }

    public static bool OnlyGoldUnlockAvailable(string unlockType)
    {
        return OnlyUnlockTypeAvailable(unlockType, GDEUnlockTypeDataKeys.Gold);
    }

    public static bool UnlockTypeAvailable(GDEUnlockTypeData unlockType, GDEUnlockTypeDataKeys targetType)
    {
        // unlockType must not be null, since its Key is read directly.
        return UnlockTypeAvailable(unlockType.Key, targetType);
    }

    /// <summary>
    /// A null or empty key allows every method. Otherwise the key only needs to contain the
    /// target's string form, so one key can allow several methods. For example, if the forms are
    /// "Coin" and "Gold", a key "CoinGold" allows both while Dollar stays hidden.
    /// </summary>
    public static bool UnlockTypeAvailable(string unlockType, GDEUnlockTypeDataKeys targetType)
    {
        return string.IsNullOrEmpty(unlockType) || unlockType.Contains(targetType.ToString());
    }

    public static bool OnlyUnlockTypeAvailable(GDEUnlockTypeData unlockType, GDEUnlockTypeDataKeys targetType)
    {
        return OnlyUnlockTypeAvailable(unlockType.Key, targetType);
    }

    /// <summary>
    /// This is an exact match, so unlike UnlockTypeAvailable, an empty key or a combined key such
    /// as "CoinGold" returns false.
    /// </summary>
    public static bool OnlyUnlockTypeAvailable(string unlockType, GDEUnlockTypeDataKeys targetType)
    {
        return unlockType == targetType.ToString();
    }

    /// <summary>
    /// Builds a debug string: the target's ToString, or " -&gt; null target" when the delegate has
    /// no target (a static method), then " --&gt; MethodName -- ". A null delegate gives " null
    /// Action". The generic overloads below do the same.
    /// </summary>
    public static string GetActionInfo(Action action)
    {
        string log = string.Empty;
        if (action == null)
        {
            log = " null Action";
        }
        else
        {
            log += action.Target != null ? action.Target.ToString() : " -> null target";
            log += " --> " + action.Method.Name + " -- ";
        }

        return log;
    }

    public static string GetActionInfo<T>(Action<T> action)
    {
        string log = string.Empty;
        if (action == null)
        {
            log = " null Action";
        }
        else
        {
            log += action.Target != null ? action.Target.ToString() : " -> null target";
            log += " --> " + action.Method.Name + " -- ";
        }

        return log;
    }

    public static string GetActionInfo<T1, T2>(Action<T1, T2> action)
    {
        string log = string.Empty;
        if (action == null)
        {
            log = " null Action";
        }
        else
        {
            log += action.Target != null ? action.Target.ToString() : " -> null target";
            log += " --> " + action.Method.Name + " -- ";
        }

        return log;
    }

    /// <summary>
    /// Skips a null action; exceptions thrown by the action still reach the caller.
    /// </summary>
    public static void InvokeAction(Action action)
    {
        if (action != null)
        {
            action();
        }
    }

    public static void InvokeAction(UnityEngine.Events.UnityEvent action)
    {
        if(action != null)
        {
            action.Invoke();
        }
    }

    public static Sprite GetIcon<T>(T item)
        where T : IGDEPropertyIcon, IGDEPropertyUnLockItem
    {
        return GetIcon(GetIconPath<T>(item));
    }

    public static Sprite GetIcon(string iconPath)
    {
        return Resources.Load<Sprite>(iconPath);
    }

    /// <summary>
    /// Falls back to unLockItem.firstPurchaseIcon when the item's own icon is null or empty.
    /// GetIcon loads the result with Resources.Load, which returns null for a missing path.
    /// </summary>
    public static string GetIconPath<T>(T item)
        where T : IGDEPropertyIcon, IGDEPropertyUnLockItem
    {
        if (string.IsNullOrEmpty(item.icon))
        {
            return item.unLockItem.firstPurchaseIcon;
        }
        return item.icon;
    }

    /// <summary>
    /// Falls back to unLockItem.info when showName is null or empty; GetInfo below applies the same
    /// fallback to info.
    /// </summary>
    public static string GetShowName<T>(T item)
        where T : IGDEPropertyShowName, IGDEPropertyUnLockItem
    {
        if (string.IsNullOrEmpty(item.showName))
        {
            return item.unLockItem.info;
        }
        return item.showName;
    }

    public static string GetInfo<T>(T item)
        where T : IGDEPropertyInfo, IGDEPropertyUnLockItem
    {
        if (string.IsNullOrEmpty(item.info))
        {
            return item.unLockItem.info;
        }
        return item.info;
    }

    /// <summary>
    /// A string already starting with "$ " is returned unchanged. Any other string has every "$"
    /// and space removed and is prefixed with "$ ", so "$1.99" and "1.99" both become "$ 1.99". usd
    /// must not be null.
    /// </summary>
    public static string GetUsdPrice(string usd)
    {
        if (!usd.StartsWith(usdPriceHeader))
        {
            usd = usdPriceHeader + usd.Replace(usdPriceSigner, string.Empty).Replace(" ", string.Empty);
        }
        return usd;
    }

    public static float GetUsdPricePercentValue(string currentPrice, string oldPrice)
    {
        return GetUsdPriceOfferPercentValue(currentPrice, GetUsdPriceValue(oldPrice));
    }

    /// <summary>
    /// Returns the discount as a whole percent, rounding the kept share down. Example: current "$
    /// 1.99" against oldPrice 3.99 gives 100 × 0.4987 = 49.87, floored to 49, so the result is 51.
    /// </summary>
    public static float GetUsdPriceOfferPercentValue(string current, float oldPrice)
    {
        float percent = 100f * (GetUsdPriceValue(current) / oldPrice);
        return 100 - Mathf.FloorToInt(percent);
    }

    public static float GetUsdPriceValue(GDEUnLockItemData item)
    {
        float value = 0;
        GetUsdPriceValue(item, out value);
        return value;
    }

    /// <summary>
    /// On failure this logs the item Key and the raw text, and priceValue is 0.
    /// </summary>
    public static bool GetUsdPriceValue(GDEUnLockItemData item, out float priceValue)
    {
        string usd = item.usd;
        bool success = GetUsdPriceValue(usd, out priceValue);
        if (!success)
        {
            Debug.LogError("Error Usd Value:" + item.Key + " -> " + usd);
        }
        return success;
    }

    /// <summary>
    /// Returns 0 after logging when the text does not parse.
    /// </summary>
    public static float GetUsdPriceValue(string usd)
    {
        float value = 0;
        if (!GetUsdPriceValue(usd, out value))
        {
            Debug.LogError("Error Usd Value:" + usd);
        }
        return value;
    }

    /// <summary>
    /// Removes "$" and spaces, then parses with the invariant culture, so "." is the decimal point
    /// and "," a thousands separator: "$ 1,299.50" gives 1299.5. Other currency signs are not
    /// allowed by these styles and fail to parse.
    /// </summary>
    public static bool GetUsdPriceValue(string usd, out float priceValue)
    {
        return float.TryParse(usd.Replace(usdPriceSigner, string.Empty).Replace(" ", string.Empty), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out priceValue);
    }

    /// <summary>
    ///  将 items 分别添加到 showList 或 hideList
    /// </summary>
    public static void AddList<T>(ref List<T> showList, ref List<T> hideList, List<T> items, bool show)
    {
        // items is appended whole, duplicates included; a null items list makes AddRange throw.
        if(show)
        {
            showList.AddRange(items);
        }
        else
        {
            hideList.AddRange(items);
        }
    }

    /// <summary>
    /// 从List中移除items
    /// </summary>
    public static void RemoveRanger<T>(ref List<T> list, List<T> items)
    {
        // Removes one occurrence per entry in items. A list [a, a, b] with items [a] becomes [a,
        // b], while items [a, a] removes both copies of a.
        for (int i = 0; i < items.Count; i++)
        {
            if (list.Contains(items[i]))
            {
                list.Remove(items[i]);
            }
        }
    }

    #endregion Static Methods

}
