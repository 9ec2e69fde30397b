/*
 * Top bar that opens the daily, daily spin, outlets, first purchase and settings panels as
 * toggles, and opens the shop from the cash button. Each toggle button pushes its widget when
 * unselected and goes back when selected, and after an open exactly one of the five is left
 * selected. The bar also lights the daily and daily spin buttons from the reward state. Listeners
 * added in Awake are removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
using DG.Tweening;

/// <summary>
/// ExecuteInEditMode makes Awake run in the editor too, so instance and the listeners are set up
/// there as well.
/// </summary>
[ExecuteInEditMode]
public class TopBarW : Widget{

	public static TopBarW instance;

	public ThreeStateButton dailyButton;
	public ThreeStateButton dailySpinButton;
	public ThreeStateButton outletsButton;
	public ThreeStateButton firstPuechaseButton;
	public ThreeStateButton settingButton;
	public Button cashButton;
	protected override void Awake () {
		// A second bar keeps the first as instance and only logs the conflict, though it still
		// wires its own buttons.
		if (instance == null) {
			instance = this;
		} else {
			Debug.LogError ("Conflict TopBarW Items ", this.gameObject);
		}
        AddListener(dailyButton,OnDailyClick);
		AddListener(dailySpinButton,OnDailySpinClick);
		AddListener(outletsButton,OnOutlestClick);
		AddListener(firstPuechaseButton,OnFirstPuechaseClick);
		AddListener(settingButton,OnSettingClick);
		AddListener(cashButton,OnCashClick);
	}
	void Start(){
		SetAllUnchoosed();
        // MainBackButton.OnBackAction posts this name after every back action.
        NotificationCenter.DefaultCenter.AddObserver(this, "SetAllUnchoosed");

        NotificationCenter.DefaultCenter.AddObserver(this, "FreshRedPointSymbol");
		NotificationCenter.DefaultCenter.AddObserver(this, "FreshDailySpinButton");
		// Unsubscribed in OnDestroy, so a destroyed bar is not kept and handlers do not pile up.
		DailyBonusControl.OnGetReward += FreshRedPointSymbol;
		FreshDailyLightState ();
		FreshDailySpinButton ();
	}
	public void FreshDailySpinButton(){
		// The spin button is lit while the normal lottery is still unused.
		ThreeStateButton.SetLight (dailySpinButton,!DailyLotteryReward.HasUsedNormalLottery);
	}
	public void FreshDailyLightState(){
		// The daily button is lit until the ads reward has been taken.
		ThreeStateButton.SetLight (dailyButton,!DailyBonusControl.HasGotAdsReward ());
	}
	public void FreshRedPointSymbol(){
       DOVirtual.DelayedCall(3,()=>{ FreshDailyLightState (); });
	}
	public void OnBack(){
		SetAllUnchoosed ();
		if(WidgetManager.Instance.nowStackSize >= 1){
			WidgetManager.Instance.Pop(true);
		}
	}
    void OnDestroy()
    {
        RemoveListener(dailyButton, OnDailyClick);
		RemoveListener(dailySpinButton,OnDailySpinClick);
        RemoveListener(outletsButton,OnOutlestClick);
        RemoveListener(firstPuechaseButton, OnFirstPuechaseClick);
        RemoveListener(settingButton, OnSettingClick);
        RemoveListener(cashButton, OnCashClick);
        DailyBonusControl.OnGetReward -= FreshRedPointSymbol;
        base.DestroyWidget();
    }
    void OnShopClick(){
		SetAllUnchoosed ();
		// Unlike the toggle buttons, the cash button leaves every button unselected and does not
		// close the panel on a second click.
		WidgetManager.Instance.Push (WidgetName.ShopPanle, true, false,false,false);
	}

    public void OnCashClick()
    {
        OnShopClick();
    }
    public void OnDailyClick()
    {
        WidgetDialogButtonClick(dailyButton, WidgetName.DailyPanel);
    }
    public void OnDailySpinClick()
    {
        WidgetDialogButtonClick(dailySpinButton, WidgetName.SpinPrizeWheelPanel);
    }
    public void OnSettingClick()
    {
        WidgetDialogButtonClick(settingButton, WidgetName.SettingPanel,"SettingButton");
    }
    public void OnFirstPuechaseClick()
    {
        Debug.Log("OnFirstPuechaseClick : " + Time.time);
        WidgetDialogButtonClick(firstPuechaseButton, WidgetName.FirstPurchasePanel);

        
    }
    public void OnOutlestClick()
    {
        WidgetDialogButtonClick(outletsButton, WidgetName.OutletsPanel);
    }
	public void WidgetDialogButtonClick(ThreeStateButton dialogButton,WidgetName id,string tweenName = ""){

		if (dialogButton == null) {

			Debug.LogError ("WidgetDialogButtonClick Push" + id + " dialogButton  null  --> Time :" + Time.time,this.gameObject);
			return;
		}
		// Example: clicking settings while it is unselected pushes SettingPanel, clears the other
		// buttons, selects settings and shows the SettingButton tween. Clicking it again runs
		// OnBack, which pops the top widget, and hides the tween.
		if (!dialogButton.choosed) {
			WidgetManager.Instance.Push (id, true, true, false, false);
			SetAllUnchoosed ();
			dialogButton.SetChoosed (true);
			if (!string.IsNullOrEmpty (tweenName)) {
				UITween.ShowTween (tweenName);
			}
		} else {
			OnBack ();

			if (!string.IsNullOrEmpty (tweenName)) {
				UITween.HideTween (tweenName);
			}
		}
		Invoke ("ChechTweenOverButtonState",0.6f);
	}
	public void SetAllUnchoosed(){
		ThreeStateButton.SetChoosed(false,dailyButton,dailySpinButton,settingButton,firstPuechaseButton,outletsButton);
	}
	public void ChechTweenOverButtonState(){
		// If the top widget's object has gone inactive, WidgetManager.SetPopOver is called with
		// its Id and the buttons are cleared, so a panel that closed some other way does not leave
		// its button selected.
		if(WidgetManager.Instance.nowStackSize >= 1  && !WidgetManager.Instance.GetTopWidget().gameObject.activeSelf){
			WidgetManager.Instance.SetPopOver(WidgetManager.Instance.GetTopWidget().Id);
			SetAllUnchoosed();
		}
	}
	/// <summary>
	/// The ThreeStateButton overloads forward to its inner _button, and every helper ignores a null
	/// button, so unassigned fields are skipped.
	/// </summary>
	public static void AddListener(ThreeStateButton item,UnityEngine.Events.UnityAction action){
		if (item != null) {
			AddListener (item._button, action);
		}
	}
	public static void AddListener(Button item,UnityEngine.Events.UnityAction action){
		if (item != null) {
			item.onClick.AddListener (action);
		}
	}
	public static void RemoveListener(ThreeStateButton item,UnityEngine.Events.UnityAction action){
        if (item != null)
        {
            RemoveListener(item._button,action);
        }
    }
    public static void RemoveListener(Button item, UnityEngine.Events.UnityAction action)
    {
        if (item != null)
        {
            item.onClick.RemoveListener(action);
        }
    }
}
