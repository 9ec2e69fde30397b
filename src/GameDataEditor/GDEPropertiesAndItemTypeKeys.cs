/*
 * Declares single-property interfaces, each exposing one read-write member, plus numbered keys for
 * item types. A class can implement any mix of these interfaces, so code can read or write one
 * field, such as money or hp, without knowing the concrete class. Most members are plain int,
 * float, bool, string or Color values. A few hold other data objects (GDEItemTypeData,
 * GDEUnlockTypeData, GDEUnLockItemData, GDEItemData), which links one object to another. The
 * interfaces have no bodies, so all behaviour and any range checks live in the implementing
 * classes.
 */
using GameDataEditor;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// purchaseWaitTime is an int, unlike float time-like members such as oilUseEmptyTime and Time,
    /// so implementers cannot hold fractional values here.
    /// </summary>
    public interface IGDEPropertyPurchaseWaitTime
    {
        int purchaseWaitTime { get; set; }
    }
		
	public interface IGDEPropertySceneShowName
    {
        string sceneShowName { get; set; }
    }

    public interface IGDEPropertyIsDayTime
    {
        bool isDayTime { get; set; }
    }

    /// <summary>
    /// The interface enforces no range on probability, so any bounds must be kept by implementing
    /// or calling code.
    /// </summary>
    public interface IGDEPropertyProbability
    {
        float probability { get; set; }
    }
	
	
    public interface IGDEPropertyOilUseEmptyTime
    {
        float oilUseEmptyTime { get; set; }
    }
	
    /// <summary>
    /// Day and night beam intensities are four separate interfaces, so a class can expose the
    /// daytime pair without the nighttime pair, or the reverse.
    /// </summary>
    public interface IGDEPropertyDayTimeHightBeamIntensity
    {
        float dayTimeHightBeamIntensity { get; set; }
    }

    public interface IGDEPropertyDayTimeLowBeamIntensity
    {
        float dayTimeLowBeamIntensity { get; set; }
    }

    /// <summary>
    /// TypeName starts with an uppercase letter, unlike most members here. C# member names are
    /// case-sensitive, so implementers must match this exact casing.
    /// </summary>
    public interface IGDEPropertyTypeName
    {
        string TypeName { get; set; }
    }
	
	public interface IGDEPropertyNightTimeHightBeamIntensity
    {
        float nightTimeHightBeamIntensity { get; set; }
    }
	
	public interface IGDEPropertyNightTimeLowBeamIntensity
    {
        float nightTimeLowBeamIntensity { get; set; }
    }

	public interface IGDEPropertyNightTimeBrakeAlpha
	{
		float nightTimeBrakeAlpha { get; set; }
	}
	
	public interface IGDEPropertyViewImage
	{
		string viewImage { get; set; }
	}
    public interface IGDEPropertySceneName
    {
        string sceneName { get; set; }
    }

    /// <summary>
    /// itemType holds a GDEItemTypeData object, not a GDEItemTypeDataKeys value. Any conversion
    /// between that object and the enum at the end of this file is left to callers.
    /// </summary>
    public interface IGDEPropertyItemType
    {
        GDEItemTypeData itemType { get; set; }
    }
	
	public interface IGDEPropertyIsHideGaragePolice
    {
        bool isHideGaragePolice { get; set; }
    }
	
	public interface IGDEPropertyLight
	{
		float light { get; set; }
	}

    public interface IGDEPropertyHp
    {
        int hp { get; set; }
    }

    public interface IGDEPropertySpeed
    {
        float speed { get; set; }
    }
	
	public interface IGDEPropertyGameOil
	{
		float gameOil { get; set; }
	}
	
	/// <summary>
	/// MaxOil is capitalised while gameOil is not; each must be implemented with exactly the casing
	/// shown.
	/// </summary>
	public interface IGDEPropertyMaxOil
	{
		float MaxOil { get; set; }
	}

    /// <summary>
    /// money and gold are separate int members in separate interfaces, so a class may carry either
    /// one without the other.
    /// </summary>
    public interface IGDEPropertyMoney
    {
        int money { get; set; }
    }
    public interface IGDEPropertyGold
    {
        int gold { get; set; }
    }

    public interface IGDEPropertyUnlockMoney
    {
        int unlockMoney { get; set; }
    }

	public interface IGDEPropertyFirstPurchaseUnlock
	{
		string firstPurchaseUnlock { get; set; }
	}
	
    public interface IGDEPropertyInfo
    {
        string info { get; set; }
    }

    public interface IGDEPropertyGroundTexture
    {
        string groundTexture { get; set; }
    }

    public interface IGDEPropertyRoadTexture
    {
        string roadTexture { get; set; }
    }

    public interface IGDEPropertyBottomTexture
    {
        string bottomTexture { get; set; }
    }

    public interface IGDEPropertyCliffTexture
    {
        string cliffTexture { get; set; }
    }

    public interface IGDEPropertyTwoTexture
    {
        string twoTexture { get; set; }
    }

    public interface IGDEPropertyToshow
    {
        string toshow { get; set; }
    }
	
    public interface IGDEPropertyIcon
    {
        string icon { get; set; }
    }
	
	
    /// <summary>
    /// The member name resouce must be implemented with exactly this spelling to satisfy the
    /// interface.
    /// </summary>
    public interface IGDEPropertyResouce
    {
        string resouce { get; set; }
    }
	
	public interface IGDEPropertyItemSkin
	{
		int itemSkin { get; set; }
	}
	
    public interface IGDEPropertyIsunlock
    {
        bool isunlock { get; set; }
    }
    public interface IGDEPropertyAvailable
    {
        bool available { get; set; }
    }

    public interface IGDEPropertyShowName
    {
        string showName { get; set; }
    }

    public interface IGDEPropertyBest
    {
        float best { get; set; }
    }

    public interface IGDEPropertyUnlockStarsNumber
    {
        int unlockStarsNumber { get; set; }
    }
	
    /// <summary>
    /// unlockType holds a GDEUnlockTypeData, which loads only its key and no fields, so what this
    /// property carries is, in effect, that key string.
    /// </summary>
    public interface IGDEPropertyUnlockType
    {
        GDEUnlockTypeData unlockType { get; set; }
    }

    /// <summary>
    /// upgradeItem and unLockItem share the type GDEUnLockItemData, so one class can refer to two
    /// different unlock-item objects through these two interfaces.
    /// </summary>
    public interface IGDEPropertyUpgradeItem
    {
        GDEUnLockItemData upgradeItem { get; set; }
    }
	
	public interface IGDEPropertyUnLockItem
    {
        GDEUnLockItemData unLockItem { get; set; }
    }
	
	public interface IGDEPropertyBackupUnlockItemKey
    {
        string backupUnlockItemKey { get; set; }
    }

    
	public interface IGDEPropertyTime
	{
		float Time { get; set; }
	}
	
	public interface IGDEPropertyDifficultDegree
	{
		int difficultDegree { get; set; }
	}
	
	
	public interface IGDEPropertyHardModeUnlock
	{
		bool hardModeUnlock { get; set; }
	}
	
	public interface IGDEPropertyInHardMode
	{
		bool inHardMode { get; set; }
	}
	public interface IGDEPropertyNowHardModeLevel
	{
		int nowHardModeLevel { get; set; }
	}
	
	public interface IGDEPropertyPurchaseId
	{
		string purchaseId { get; set; }
	}
	
	public interface IGDEPropertyUsd
	{
		string usd { get; set; }
	}
	
	public interface IGDEPropertyFirstPurchaseIcon
	{
		string firstPurchaseIcon { get; set; }
	}
	
	public interface IGDEPropertyFirstPurchaseListOrder
	{
		int firstPurchaseListOrder { get; set; }
	}
	
	public interface IGDEPropertyOutletsPurchaseListOrder
	{
		int outletsPurchaseListOrder { get; set; }
	}
	
	public interface IGDEPropertyLotteryListOrder
	{
		int lotteryListOrder { get; set; }
	}
	
	
	public interface IGDEPropertyNumber
	{
		int number { get; set; }
	}
	
	/// <summary>
	/// tempwheel, temppaint, nowpaint and nowwheel are four independent GDEItemData references;
	/// setting one does not affect the others at the interface level.
	/// </summary>
	public interface IGDEPropertyTempwheel
    {
        GDEItemData tempwheel { get; set; }
    }
	
	public interface IGDEPropertyTemppaint
    {
        GDEItemData temppaint { get; set; }
    }
	
	public interface IGDEPropertyNowpaint
    {
        GDEItemData nowpaint { get; set; }
    }
	
	public interface IGDEPropertyNowwheel
    {
        GDEItemData nowwheel { get; set; }
    }

	/// <summary>
	/// paintcolor is a UnityEngine Color, which is why this file imports UnityEngine.
	/// </summary>
	public interface IGDEPropertyPaintcolor
	{
		Color paintcolor { get; set; }
	}
	
	
	/// <summary>
	/// nowLevel here and nowlevel further down differ only by case. They are distinct C#
	/// identifiers, so a class implementing both interfaces needs two separate properties.
	/// </summary>
	public interface IGDEPropertyNowLevel
	{
		int nowLevel { get; set; }
	}
	public interface IGDEPropertyNowStars
	{
		int nowStars{ get; set; }
	}
	public interface IGDEPropertyShowDuration
	{
		int showDuration { get; set; }
	}
	
	public interface IGDEPropertyNormalWaitTime
	{
		int normalWaitTime { get; set; }
	}
	
	public interface IGDEPropertyBelongscene
	{
		string belongscene { get; set; }
	}
	/// <summary>
	/// g1st, g2st and g3st are three floats in separate interfaces, so each can be implemented
	/// independently of the others.
	/// </summary>
	public interface IGDEPropertyG1st
	{
		float g1st { get; set; }
	}
	public interface IGDEPropertyG2st
	{
		float g2st { get; set; }
	}
	public interface IGDEPropertyG3st
	{
		float g3st { get; set; }
	}
	public interface IGDEPropertyShowNewCarFlag
	{
		bool showNewCarFlag { get; set; }
	}
	public interface IGDEPropertyHideAllDetaialButtons
	{
		bool hideAllDetaialButtons { get; set; }
	}
	public interface IGDEPropertyHideSirenButton
	{
		bool hideSirenButton { get; set; }
	}
	public interface IGDEPropertyNowcar
	{
		string nowcar { get; set; }
	}
	public interface IGDEPropertyGoldRatio
	{
		int goldRatio { get; set; }
	}
	public interface IGDEPropertyMaxLevel
	{
		int maxLevel { get; set; }
	}
	
	
	/// <summary>
	/// FreeModeUnockStarNumber must be implemented with exactly this spelling and casing.
	/// </summary>
	public interface IGDEPropertyFreeModeUnockStarNumber
	{
		int FreeModeUnockStarNumber { get; set; }
	}
	public interface IGDEPropertyHurtHpOffset
	{
		int hurtHpOffset { get; set; }
	}
	/// <summary>
	/// hurtSpeedPercend is a float while hurtHpOffset is an int; neither interface bounds its
	/// value.
	/// </summary>
	public interface IGDEPropertyHurtSpeedPercend
	{
		float hurtSpeedPercend { get; set; }
	}
	public interface IGDEPropertyBomber
	{
		int bomber { get; set; }
	}
	public interface IGDEPropertyBombExplosionForce
	{
		float BombExplosionForce { get; set; }
	}
	public interface IGDEPropertyRobberSpeed
	{
		float RobberSpeed { get; set; }
	}
	public interface IGDEPropertyThief
	{
		int thief { get; set; }
	}
	public interface IGDEPropertyEscaped
	{
		int escaped { get; set; }
	}
	public interface IGDEPropertyNowlevel
	{
		int nowlevel { get; set; }
	}
	
	public interface IGDEPropertyNowLanLevel
	{
		int nowLanLevel { get; set; }
	}
	
	public interface IGDEPropertyGoodCount
	{
		int goodCount { get; set; }
	}

	
    public interface IGDEPropertyHandlAdd
    {
        float handlAdd { get; set; }
    }
	
    public interface IGDEPropertySpeedAdd
    {
        float speedAdd { get; set; }
    }
	
	public interface IGDEPropertyHpAdd
    {
        int hpAdd { get; set; }
    }
	public interface IGDEPropertyHandl
	{
		float handl { get; set; }
	}
	
	public interface IGDEPropertyOilAddTime
	{
		float oilAddTime { get; set; }
	}
	
	public interface IGDEPropertyRequirdHeadLightInNightTime
	{
		bool requirdHeadLightInNightTime { get; set; }
	}
	
	public interface IGDEPropertyNowScene
	{
		string nowScene { get; set; }
	}
	
	/// <summary>
	/// The values are explicit, so (GDEItemTypeDataKeys)5 is Scene and default(GDEItemTypeDataKeys)
	/// is None. Renumbering a member would change what any existing integer maps to.
	/// </summary>
	public enum GDEItemTypeDataKeys
	{
		None = 0,
		Vehicle = 1,
		Wheel = 2,
		Board = 3,
		Paint = 4,
		Scene = 5,
		CashPack = 6,
		GameMode = 7,
		LotteryChance = 8,
		SpecialOffer = 9,
		/// <summary>
		/// C# allows the trailing comma after RemoveAd, so a new member can be appended directly
		/// after it.
		/// </summary>
		RemoveAd = 10,
	}

}
