/*
 * Runs the garage screen, where the player browses cars, previews paints and wheels, unlocks and
 * upgrades cars and reads their stat bars. Awake loads every car record, builds one show model per
 * car in the same order, and finds the saved car. Start refreshes the page, opens the buy-car tab
 * and subscribes to notifications and scroller drag ends. Every selection change ends in
 * FreashPage, which rebuilds the lock, upgrade and stat views for cars[nowCar]. Paint and wheel
 * choices keep two values per car: a saved one that changes only for unlocked items, and a preview
 * that follows any click.
 */
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using System.Collections.Generic;
using GameDataEditor;
using DG.Tweening;
using milaTor.Widget;

public class Garage : ZallalinComponent
{
	public GameObject garagePolice;
	public WorldItemToUIPosition hpWorldToUIPosition;
	public VehicleHpInfo hpInfo;
	/// <summary>
	/// Index of the selected car into both cars and carShows; the two lists are filled in the same
	/// loop, so one index serves both.
	/// </summary>
	public int nowCar;
	public Transform busSpace;
	public Transform ccamera;
	public List<GDECarData> cars = new List<GDECarData>();
	public List<GameObject> carShows = new List<GameObject>();
	
	/// <summary>
	/// When false, a drag onto a car clears its new-car flag only if that car is already unlocked.
	/// </summary>
	public bool clearNewCarFlagInClick = true;
	public UnlockTypePanel carUnlockTypePanel;
	
	
	public UnlockTypePanel carUpgradeTypePanel;
	public PropertyDisplayer[] nowLevelProperty;
	public PropertyDisplayer[] speedProperty;
	public PropertyDisplayer[] handleProperty;
	public PropertyDisplayer[] hpProperty;
	public Text upDateNeedMoney;
	/// <summary>
	/// Tracks whether the CarLock tween is shown, so FreashPage plays show or hide only when the
	/// lock state actually changes.
	/// </summary>
	private bool isnowPageLock;


	public EnhancedScroller buyCarScroller;
	public EnhancedScroller paintScroller;
	public EnhancedScroller wheelScroller;
	public GameObject paintButtonMask;
	public ThreeStateButton paintButton;
	public GameObject wheelButtonMask;
	public ThreeStateButton wheelButton;
	public ThreeStateButton upgredeButton;
	public ThreeStateButton buyCarButton;
	public BuyCarControl CarControl;
	public PaintItemControl paintItemControl;
	public WheelItemControl wheelControl; 
	public static Garage _intance;
	/// <summary>
	/// Full-scale values for the stat bars; speed is compared after CaculteShowSpeedValue has
	/// shifted it.
	/// </summary>
	public float maxSpeedFullValue = 70;
	public float speedShowStartValue = 30;
	public float speedShowScale = 1;
	public float handleFullValue = 60;
	public float hpFullValue = 700;
	void Awake(){
		_intance=this;
		cars= GDEDataExtensions.GetDataList<GDECarData>();
		for (int i = 0; i < cars.Count; i++) { 
			// Each show model is loaded from Resources under ShowBus/ plus the car's toshow name
			// and parented without keeping its world position.
			var go=Instantiate(Resources.Load("ShowBus/"+cars[i].toshow))as GameObject;
			go.transform.SetParent(busSpace,false);
			carShows.Add(go);
			CheckCarSurface(cars[i]);
			// If no key matches the saved car, nowCar keeps its serialized value.
			if(cars[i].Key==Main.Sington().GetUserData().nowcar){
				nowCar=i;
			}
		}
		InitFullValue();
	}
	
	void Start () {
		UITween.SetTweenHide("CarLock");
		isnowPageLock=false;
		// BuyCarClick refreshes the page again after selecting the tab buttons.
		FreashPage();
		BuyCarClick();
		// Observers are registered by name, so each name has to match a handler method on this
		// component.
		NotificationCenter.DefaultCenter.AddObserver(this,"ChangeColor");
		NotificationCenter.DefaultCenter.AddObserver(this,"ChangeWheel");
		NotificationCenter.DefaultCenter.AddObserver(this,"ChangeBoard");
		NotificationCenter.DefaultCenter.AddObserver(this,"FreashPage");
		buyCarScroller.DragEndEvent += BuyCarDragEnd;
		paintScroller.DragEndEvent += PaintDragEnd;
		wheelScroller.DragEndEvent += WheelDragEnd;
		paintButton._button.onClick.AddListener(PaintClick);
		wheelButton._button.onClick.AddListener(WheelClick);
		upgredeButton._button.onClick.AddListener(UpgradeClick);
		buyCarButton._button.onClick.AddListener(BuyCarClick);



		
		// The scroller jump is delayed a tenth of a second, so it runs after the scroller views
		// are set up.
		Invoke("JumpToNowCar",0.1f);
		
		// The true argument makes DOTween run the two-second delay in unscaled time.
		DOVirtual.DelayedCall(2, () =>  
		                      {
			if (DailyBonusControl.TodayIsFirstEnterGame() )
			{
				FindObjectOfType<TopBarW>().OnDailyClick();
			}
		}, true); 
		
		if(PlayerPrefs.GetInt("ShowGarageTip1",0)<1 
			&& FirstPurchaseSingleton.instance.CheckButtonState()){
			Invoke("ShowGarageTip1",1f);
		}

	}
	void JumpToNowCar(){ 
		CarControl.JumpTo( nowCar);
	}
	
	/// <summary>
	/// Shows the tip only when no widget is on the stack, and counts only tips actually shown, so
	/// Start schedules it until it has appeared once.
	/// </summary>
	[ContextMenu("ShowGarageTip1")]
	public void ShowGarageTip1(){
		if(WidgetManager.Instance.nowStackSize==0){
			GameObject tip=Instantiate(Resources.Load("Garege_Tip1")) as GameObject;
			
			PlayerPrefs.SetInt("ShowGarageTip1",PlayerPrefs.GetInt("ShowGarageTip1",0)+1);
		}
	}
	
	/// <summary>
	/// i is the car index reported by the buy-car scroller; both item lists are refreshed for the
	/// new car.
	/// </summary>
	public void BuyCarDragEnd(int i){
		
		nowCar=i;
		if(clearNewCarFlagInClick || GetNowCar().isunlock){
			GetNowCar().showNewCarFlag=false;
		}
		FreashPage();
		
		paintItemControl.FreshView(true);
		wheelControl.FreshView(true);
	}
	/// <summary>
	/// Finds the active cell that holds paint i, checking cell views 3 and then 2, and clicks it so
	/// the normal change path runs; if neither holds it, only the page refresh happens.
	/// </summary>
	public void PaintDragEnd(int i){
		var data=cars[nowCar].paint_list[i];
		
		var first=paintScroller.activeCellViews[3] as CarItemsView;
		var second=paintScroller.activeCellViews[2] as CarItemsView;
		if(first._data.Key==data.Key){
			first.type=CarItemsView.ItemType.paint;
			first.OnClick();
		}else if(second._data.Key==data.Key){
			second.type=CarItemsView.ItemType.paint;
			second.OnClick();
		}
		FreashPage();
	}
	public void WheelDragEnd(int i){
		var data=cars[nowCar].wheel_list[i];
		var first=wheelScroller.activeCellViews[3] as CarItemsView;
		var second=wheelScroller.activeCellViews[2] as CarItemsView;
		if(first._data.Key==data.Key){
			first.type=CarItemsView.ItemType.wheel;
			first.OnClick();
		}else if(second._data.Key==data.Key){
			second.type=CarItemsView.ItemType.wheel;
			second.OnClick();
		}

		FreashPage();
	}
	/// <summary>
	/// Position of the previewed paint in the car's paint list; PaintClick uses it to scroll to the
	/// current choice.
	/// </summary>
	public int GetNowPaintNumber(){
		return cars[nowCar].paint_list.GetElementIndex(cars[nowCar].temppaint);
	}
	public int GetNowWheelNumber(){
		return cars[nowCar].wheel_list.GetElementIndex(cars[nowCar].tempwheel);
	}
	
	public void UnlockCarSuccess(){
		MasterAudio.PlaySound("Buy");
		GetNowCar().isunlock=true;
		GetNowCar().showNewCarFlag=false;
		FreashPage();
	}
	
	
	
	public void Play(){
		CheckCarSurface();
		WidgetManager.Instance.Push(WidgetName.ModesSelectPanel, true, false, false, false);
	}
	
	
	/// <summary>
	/// Saves the selected car, if unlocked, as the current car and resets any locked preview before
	/// play.
	/// </summary>
	public void CheckCarSurface(){
		if(GetNowCar().isunlock)Main.Sington().GetUserData().nowcar=GetNowCar().Key;
		
		CheckCarSurface( cars[nowCar]);
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
	}
	
	/// <summary>
	/// If either preview is locked, both previews fall back to the saved paint and wheel, so an
	/// unlocked preview is also reverted in that case.
	/// </summary>
	private static void CheckCarSurface(GDECarData carData)
	{
		if (!carData.temppaint.isunlock || !carData.tempwheel.isunlock)
		{
			carData.temppaint = carData.nowpaint;
			carData.tempwheel = carData.nowwheel;
		}
	}

	/// <summary>
	/// An unlocked paint becomes the saved paint at once; any paint, locked or not, becomes the
	/// preview, with sound and a notification only when the preview actually changes.
	/// </summary>
	void ChangeColor(NotificationCenter.Notification note){
		var cell=(CarItemsView)note.sender;
		if(cell._data.isunlock){
			GetNowCar().nowpaint=cell._data;
		}
		if(GetNowCar().temppaint!=cell._data){
			MasterAudio.PlaySound("Paint");
			GetNowCar().temppaint=cell._data;
			NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface_Temp_Color");
		}
	}
	void ChangeWheel(NotificationCenter.Notification note){
		var cell=(CarItemsView)note.sender;
		if(cell._data.isunlock){
			GetNowCar().nowwheel=cell._data;
		}
		if(GetNowCar().tempwheel!=cell._data){
			MasterAudio.PlaySound("WheelUpdate");
			GetNowCar().tempwheel=cell._data;
			NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface_Temp_Wheel");
		}
	}


	public GDECarData GetNowCar(){
		return cars[nowCar];
	}
	public void OnGiftCarClaim(){
		FindObjectOfType<TopBarW>().OnFirstPuechaseClick();
		
	}	

	/// <summary>
	/// Rebuilds every view for cars[nowCar]; called after any change to the selection, lock state
	/// or level.
	/// </summary>
	public void FreashPage(){
		UITween.SetTweenShow("NewCarFlag");
		UITween.ShowTween("NewCarFlag",true);
		UnlockTypePanel.ToggleOjectActive(garagePolice, !cars[nowCar].isHideGaragePolice);
		CarControl.freshData();
		paintItemControl.FreshView(false);
		wheelControl.FreshView(false);
		
		var paintCount = cars[nowCar].paint_list.Count;
		var hasMultipleColors = paintCount > 1;
		// With a mask, the mask covers the button when there is one paint or none; without one,
		// the button itself is hidden. For example, a single paint activates the mask.
		if(paintButtonMask == null)
		{
			UnlockTypePanel.ToggleOjectActive(paintButton.gameObject, hasMultipleColors);
		}
		else
		{
			UnlockTypePanel.ToggleOjectActive(paintButtonMask, !hasMultipleColors);
		}
		
		var wheelCount = cars[nowCar].wheel_list.Count;
		var hasMultipleWheels = wheelCount > 1;
		if(wheelButtonMask == null)
		{
			UnlockTypePanel.ToggleOjectActive(wheelButton.gameObject, hasMultipleWheels);
		}
		else
		{
			UnlockTypePanel.ToggleOjectActive(wheelButtonMask, !hasMultipleWheels);
		}
	
		// All other show models are deactivated and then the selected one is activated, so exactly
		// one is visible.
		for (int i = 0; i < carShows.Count; i++) {
			if(i!=nowCar){
				carShows[i].gameObject.SetActive(false);
			}
			
		}
		carShows[nowCar].gameObject.SetActive(true);
		// The HP label follows the HpPosition child of the current model.
		if(hpWorldToUIPosition!=null){
			var hpPosition=carShows[nowCar].transform.FindChild("HpPosition");
			hpWorldToUIPosition.worldItem=hpPosition;
		}
		if(hpInfo)hpInfo.InitFullHp(cars[nowCar].hp);
		
		
		carUnlockTypePanel.SetUnlockData(GetNowCar(),UnlockCarSuccess);
		if(cars[nowCar].isunlock){
			if(isnowPageLock){
				UITween.HideTween("CarLock");
				isnowPageLock=false;
			}
		}else{
			if(!isnowPageLock){
				UITween.ShowTween("CarLock");
				isnowPageLock=true;
			}
			// A locked car also posts ResetCamera, which the unlocked branch does not.
			NotificationCenter.DefaultCenter.PostNotification(this, "ResetCamera");
		}
		carUpgradeTypePanel.SetUnlockType(GetNowCar().upgradeItem,UpgradeCarSuccess);
		// Level 5 is the top level, the same maximum used by the stat getters, so there the
		// upgrade button gives way to BuyGoods.
		if(cars[nowCar].nowLevel>=5){
			UITween.HideTween("UpgradeButton");
			UITween.ShowTween("BuyGoods");
		}else{
			UITween.ShowTween("UpgradeButton");
			UITween.HideTween("BuyGoods");
		}
		
		

		
		FreshVehicleInfo();
		
	}
	
	/// <summary>
	/// Raises the level without a cap of its own; FreashPage then hides the upgrade button once
	/// level 5 is reached.
	/// </summary>
	public void UpgradeCarSuccess(){
		cars[nowCar].nowLevel++;
		FreashPage();
		Debug.Log("--here--");
		MasterAudio.PlaySound("upgrade");
	}
	void GoShop() {	
		TopBarW.instance.OnCashClick();
	} 
	
	
	public void PaintClick(){
		UITween.ShowTween("PaintBanner");
		UITween.HideTween("WheelBanner");
		UITween.HideTween("BuyCarBanner");
		UITween.HideTween("UpgardeBanner");
		paintButton.SetChoosed(true);
		wheelButton.SetChoosed(false);
		upgredeButton.SetChoosed(false);
		buyCarButton.SetChoosed(false);
		// The scroller jumps and refreshes its active cells before PaintDragEnd looks at them, so
		// the cell comparison sees the current paint.
		int number = GetNowPaintNumber();
		paintItemControl.JumpTo(number);
		paintScroller.RefreshActive();
		PaintDragEnd(number);

	} 
	public void WheelClick(){
		UITween.HideTween("PaintBanner");
		UITween.ShowTween("WheelBanner");
		UITween.HideTween("BuyCarBanner");
		UITween.HideTween("UpgardeBanner");
		
		paintButton.SetChoosed(false);
		wheelButton.SetChoosed(true);
		upgredeButton.SetChoosed(false);
		buyCarButton.SetChoosed(false);
		int number =GetNowWheelNumber();
		wheelControl.JumpTo(number);
		wheelScroller.RefreshActive();
		WheelDragEnd(number);
	} 
	public void UpgradeClick(){
		UITween.HideTween("PaintBanner");
		UITween.HideTween("WheelBanner");
		UITween.HideTween("BuyCarBanner");
		UITween.ShowTween("UpgardeBanner");
		paintButton.SetChoosed(false);
		wheelButton.SetChoosed(false);
		upgredeButton.SetChoosed(true);
		buyCarButton.SetChoosed(false);
		WatchAdToUnlockItem.CloseInfo();
	} 
	public void BuyCarClick(){
		UITween.HideTween("PaintBanner");
		UITween.HideTween("WheelBanner");
		UITween.ShowTween("BuyCarBanner");
		UITween.HideTween("UpgardeBanner");
		paintButton.SetChoosed(false);
		wheelButton.SetChoosed(false);
		upgredeButton.SetChoosed(false);
		buyCarButton.SetChoosed(true);
		FreashPage();
		WatchAdToUnlockItem.CloseInfo();
	} 
	
	public void firstPurchaseReward(){
		cars[10].isunlock=true;
	}
	public void OnNoAD(){
		InfoWindowsCtrl.AddInfoNoAd();
	}
	
	/// <summary>
	/// Shape shared by GetMaxSpeedInfo, GetHandlingInfo and GetHpInfo, so FillInfo can fill any
	/// stat row.
	/// </summary>
	public delegate void GetInfoDelegate(GDECarData carData, ref float currentLevelValue, ref float maxLevelValue);
	
	[ContextMenu("InitFullValue")]
	public void InitFullValue()
	{
		PropertyDisplayer.SetFullValue(speedProperty, maxSpeedFullValue);
		PropertyDisplayer.SetFullValue(handleProperty, handleFullValue);
		// The level bar's full value is 5, the top level.
		PropertyDisplayer.SetFullValue(nowLevelProperty, 5);
		PropertyDisplayer.SetFullValue(hpProperty, hpFullValue);
	}
	
	[ContextMenu("FreshVehicleInfo")]
	public void FreshVehicleInfo()
	{
		float currentLevelMaxSpeed = 0;
		float maxLevelMaxSpeed = 0;
		GetMaxSpeedInfo(GetNowCar(), ref currentLevelMaxSpeed, ref maxLevelMaxSpeed);
		// Both speed values are shifted before filling, for example a base speed of 50 with start
		// 30 and scale 1 shows as 20 against the full value of 70.
		currentLevelMaxSpeed = CaculteShowSpeedValue(currentLevelMaxSpeed);
		maxLevelMaxSpeed = CaculteShowSpeedValue(maxLevelMaxSpeed);
		PropertyDisplayer.Fill(speedProperty, currentLevelMaxSpeed, maxLevelMaxSpeed);
		FillInfo(GetNowCar(), handleProperty, GetHandlingInfo);
		PropertyDisplayer.Fill(nowLevelProperty, GetNowCar().nowLevel, 5);
		FillInfo(GetNowCar(), hpProperty, GetHpInfo);
	}
	
	public float CaculteShowSpeedValue(float normalSpeed)
	{
		return (normalSpeed - speedShowStartValue) * speedShowScale;
	}
	
	/// <summary>
	/// An empty displayer array is skipped, so a screen without that stat row still works.
	/// </summary>
	public void FillInfo(GDECarData carData, PropertyDisplayer[] list, GetInfoDelegate getInfo)
	{
		if(list.Length > 0)
		{
			float currentLevelValue = 0;
			float maxLevelValue = 0;
			getInfo(carData, ref currentLevelValue, ref maxLevelValue);
			PropertyDisplayer.Fill(list, currentLevelValue, maxLevelValue);
		}
	}
	
	public static void GetMaxSpeedInfo(GDECarData carData, ref float currentLevelValue, ref float maxLevelValue)
	{
		GetCarInfo(carData.speed, carData.speedAdd, carData.nowLevel, 5, ref currentLevelValue, ref maxLevelValue);
	}
	
	public static void GetHandlingInfo(GDECarData carData, ref float currentLevelValue, ref float maxLevelValue)
	{
		GetCarInfo(carData.handl, carData.handlAdd, carData.nowLevel, 5, ref currentLevelValue, ref maxLevelValue);
	}
	
	public static void GetHpInfo(GDECarData carData, ref float currentLevelValue, ref float maxLevelValue)
	{
		GetCarInfo(carData.hp, carData.hpAdd, carData.nowLevel, 5, ref currentLevelValue, ref maxLevelValue);
	}
	
	/// <summary>
	/// Linear growth per level: for example hp 400 with hpAdd 50 at level 2 gives 500 now and 650
	/// at level 5.
	/// </summary>
	public static void GetCarInfo(float initValue, float offsetValue, int nowLeve, int maxLevel, ref float currentLevelValue, ref float maxLevelValue)
	{
		
		currentLevelValue = initValue + offsetValue * nowLeve;
		maxLevelValue = initValue + offsetValue * maxLevel;
	}
}
