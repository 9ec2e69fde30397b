/*
 * Persistent singleton that gives the rest of the game access to game data and shared actions.
 * Sington creates a DontDestroyOnLoad object on its first call. It initializes the data manager,
 * loads the user record lazily and looks up level records by mode. It also handles both currencies
 * and unlock-item stock, opens an exit prompt on Escape, and offers a sound helper.
 */
using UnityEngine;
using GameDataEditor;
using System.Collections.Generic;
using System;
public class Main : MonoBehaviour {
	[SerializeField]GDELevelDataData level ;
	[SerializeField]GDEUserDataData _userData;

	/// <summary>
	/// Routes the current level to nowHardModeLevel or nowlevel, based on the user data's
	/// inHardMode flag.
	/// </summary>
	public int  nowModeLevel{ get { return  GetUserData ().inHardMode ? GetUserData ().nowHardModeLevel : GetUserData ().nowlevel; }set{if(GetUserData ().inHardMode)GetUserData ().nowHardModeLevel = value; else  GetUserData ().nowlevel = value;} }
	static Main mainSington;

	void   Awake () {
		// Unity runs Awake during AddComponent on an active object, so the data manager is
		// initialized as soon as Sington first creates this component.
		GDEDataManager.Init ("gde_data", false);
	}
	public bool isFirstFree = true;

	public List<string>  GetKeysBySchema (string schemaName) {
		return (schemaName.GetKeysList());
	}

	/// <summary>
	/// Builds the key from the mode prefix and the index, e.g. "level3" or "Hardlevel3", loads that
	/// record into the level field and returns it.
	/// </summary>
	public GDELevelDataData GetNowLevelData (int levelIndex) {
		(GetLevelKey (GetUserData ().inHardMode) + levelIndex).TryGetCustom (out level);
		return level;
	}

	public static string GetLevelKey (bool inHardMode)
	{
		return inHardMode ? "Hardlevel" : "level";
	}

	public GDEUserDataData GetUserData () {
		// The user record is loaded once and then cached; it is reloaded only while the cached
		// value is empty.
		if (_userData.IsNullOrEmpty ()) {
			"UserData".TryGetCustom (out _userData);
		}
		return _userData;
	}
	void Update () {   
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape is ignored in the Loading scene and in any scene whose name contains
			// "ingame".
			if(Application.loadedLevelName=="Loading"||Application.loadedLevelName.Contains("ingame"))
				return;
			// The prompt instance is renamed "ExitGame" so this Find sees it, which keeps repeated
			// presses from stacking windows or ads.
			if(GameObject.Find("ExitGame")==null){
				ZallalinSDK.Instance ().ShowInterstitialAds (ZallalinSDK.InterstitialAdsType.InterstitialHeyzapAds);
				(Instantiate (Resources.Load ("ExitGame")) as GameObject).name="ExitGame";
			}
		}
	}

	public static Main Sington () {
		// The instance is created lazily on first use and reused through the static field after
		// that.
		if (mainSington == null) {
			GameObject go = new GameObject ();
			go.name="Main";
			DontDestroyOnLoad (go);
			mainSington = go.AddComponent<Main> ();
			return mainSington;
		} else {
			return mainSington;
		}
	}




	#region PayMoneyAndMakeMoney
	public static bool CheckEnoughtMoney(GDEUnLockItemData item,bool isGoldMoney)
	{
		return CheckEnoughtMoney (isGoldMoney?item.gold:item.coin, isGoldMoney);
	}

	public static bool CheckEnoughtMoney(int count,bool isGoldMoney)
	{		
		// Gold is checked against the gold balance and coins against the money field.
		return (isGoldMoney?Sington().GetUserData ().gold:Sington().GetUserData ().money)>=count;
	}
	public static void  EarnMoney(int count,bool playSoundEffect,bool isGoldMoney){
		AdjustMoney (count,playSoundEffect,isGoldMoney);
	}

	public static bool  PayMoeny(GDEUnLockItemData item,bool playSoundEffect,bool isGoldMoney){
		return PayMoeny (isGoldMoney ? item.gold : item.coin, playSoundEffect,isGoldMoney);
	}
	public static bool  PayMoeny(int count,bool playSoundEffect,bool isGoldMoney){
		return  	AdjustMoney (-count,playSoundEffect,isGoldMoney);
	}
	public static bool  AdjustMoney(int countOffset,bool playSoundEffect,bool isGoldMoney){
		// Credits always go through, and debits only when the balance covers them. For example,
		// with money 100, PayMoeny(150) becomes an offset of -150, fails the check 100 >= 150 and
		// returns false with nothing changed. An offset of 0 succeeds and plays the sound.
		if (countOffset >= 0 || CheckEnoughtMoney (-countOffset, isGoldMoney)) {
			if (isGoldMoney) {
				Sington ().GetUserData ().gold += countOffset;
			} else {
				Sington ().GetUserData ().money += countOffset;
			}
			if (playSoundEffect) {
				MasterAudio.PlaySound (isGoldMoney ? "GoldBuy" : "Buy");
			}
			return true;
		    }
		return false;
	}

	#endregion


	#region  Good MeneMangemnet

	public static bool CheckUnlockItemsAvailable(GDEUnLockItemData item)
	{
		// Only a count of exactly 0 is unavailable, so -1, which SellUnlockItems never decrements,
		// counts as always available.
		if (item.goodCount == 0) {
			return false;
		}
		return true;
	}

	public static void  SellUnlockItems<T> (T item) where T:IGDEPropertyUnLockItem {
		SellUnlockItems (item.unLockItem);
	}


	public static void  SellUnlockItems(GDEUnLockItemData item) {
		if (item == null) {
			Debug.LogError ("GDEUnLockItemData Item is null");
			return;
		}
		if (item.goodCount == -1) {
			return;
		}
		if (item.goodCount > 0 ) {
			item.goodCount--;
			// Selling an item also sells the item named in firstPurchaseUnlock, and so on
			// recursively down that chain.
			if (!string.IsNullOrEmpty (item.firstPurchaseUnlock)) {
				GDEUnLockItemData newItemData;
				item.firstPurchaseUnlock.TryGetCustom (out newItemData);
				SellUnlockItems (newItemData);	
			}
		} else {
			Debug.LogError(item.Key+" --> Good have been sell out. Shouldn't be selled again");
		}

	}


	public static AudioSource PlaySoundEffect(string soundName)
	{
		AudioSource res = null;
		// Returns the AudioSource of the variation that played, or null for an empty name or when
		// nothing played.
		if (!string.IsNullOrEmpty (soundName)) {
			PlaySoundResult playRes = MasterAudio.PlaySound (soundName);
			if (playRes != null && playRes.ActingVariation != null) {
				res=playRes.ActingVariation.GetComponent<AudioSource> ();
			} else {
				res = null;
			}
		}else {
			res = null;
		}
		return res;
	}
	#endregion
}
