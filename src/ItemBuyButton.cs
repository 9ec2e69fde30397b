/*
 * Drives one buy button for a paint, wheel or board item. LoadData shows the item as locked or
 * unlocked. A click on an unlocked item posts the matching change notification; on a locked item
 * it opens a dialog whose answers call BuyYes or SuccedWatchADs by name, and both of these unlock
 * the item, refresh its look and post the change.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

public class ItemBuyButton : MonoBehaviour {
	public Image paintColor,button,carlock;
	public Text needmoney;
	public GDEItemData data;
	public enum ItemType { wheel, paint , board}
	public ItemType type;

	void Start () {
		
	}
	public void LoadData(GDEItemData ndata){
		data = ndata;
		if (data.isunlock){
			SetUnLock();
		} 
		else {
			SetLock();
		}
	}
	public void OnClick(){
		MasterAudio.PlaySound("Menu_Click01");
		if(data.isunlock){
			ChangeData();
		}else{
			if(type==ItemType.paint){
				// The strings BuyYes and SuccedWatchADs name methods on this component, used as
				// the dialog's answer callbacks.
				InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna unlock this PAINT?","BuyYes",false,string.Empty,true,data.unLockItem.coin,"SuccedWatchADs");
			}
			if(type==ItemType.wheel){
				InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna unlock this TYRE?","BuyYes",false,string.Empty,true,data.unLockItem.coin,"SuccedWatchADs");
			}
			if(type==ItemType.board){
				InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna unlock this breast board?","BuyYes",false,string.Empty,true,data.unLockItem.coin,"SuccedWatchADs");
			}
			
			
		}
	}
	/// <summary>
	/// The button itself is the notification sender, so handlers read the item from it.
	/// </summary>
	void ChangeData(){
		if(type==ItemType.paint){
			NotificationCenter.DefaultCenter.PostNotification(this, "ChangeColor");
		}
		if(type==ItemType.wheel){
			NotificationCenter.DefaultCenter.PostNotification(this, "ChangeWheel");
		}
		if(type==ItemType.board){
			NotificationCenter.DefaultCenter.PostNotification(this, "ChangeBoard");
		}
	}
	void SuccedWatchADs(){
		data.isunlock=true;
		SetUnLock();
		ChangeData();
		MasterAudio.PlaySound("Buy");
	}
	/// <summary>
	/// Coins are taken only when the balance covers the full price; otherwise the item stays locked
	/// and a message is shown.
	/// </summary>
	void BuyYes(){
		if(Main.Sington().GetUserData().money>=data.unLockItem.coin){
			Main.Sington().GetUserData().money-=data.unLockItem.coin;
			data.isunlock=true;
			SetUnLock();
			ChangeData();
			MasterAudio.PlaySound("Buy");
		}else{
			InfoWindowsCtrl.AddInfo(gameObject, "Not enough coins!?",string.Empty,true);
		}
	}
	void GoShop() {	
		ChangeScene.StartChange("Shop",2);
	} 
	void SetLock(){
		Color dimColor = (data.paintcolor)*0.5f;
		
		if(type==ItemType.paint){
			dimColor.a=1;
			paintColor.color = dimColor;
			paintColor.color = data.paintcolor;
		}
		if(type==ItemType.wheel){
			dimColor=Color.white*0.5f;
			dimColor.a=1;
			paintColor.sprite=Resources.Load<Sprite>("Icon/"+data.icon);
			paintColor.SetNativeSize();
		}
		if(type==ItemType.board){
			dimColor=Color.white*0.5f;
			dimColor.a=1;
			paintColor.SetNativeSize();
		}
		
		
		// Whatever the type, the button tint is set to half-white with full alpha and the lock
		// icon and price are shown.
		dimColor=Color.white*0.5f;
		dimColor.a=1;
		button.color = dimColor;
		carlock.gameObject.SetActive(true);
		needmoney.text = string.Empty + data.unLockItem.coin;
	}
	void SetUnLock(){
		paintColor.color = data.paintcolor;
		// Wheels and boards show an icon sprite in white instead of the paint color; boards use
		// the Installed icon.
		if(type==ItemType.wheel){
			paintColor.sprite=Resources.Load<Sprite>("Icon/"+data.icon);
			paintColor.SetNativeSize();
			paintColor.color=Color.white;
		}
		if(type==ItemType.board){
			paintColor.sprite=Resources.Load<Sprite>("Icon/Installed");
			paintColor.SetNativeSize();
			paintColor.color=Color.white;
		}
		button.color = Color.white;
		carlock.gameObject.SetActive(false);
	}
}
