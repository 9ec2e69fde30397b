/*
 * Reward tip that extends the ItemsTipW timed animation to grant a first-purchase reward: coins,
 * unlocks for cars that match an unlock type, and then two refresh notifications. Both the hide
 * event and the end of the item animation call the grant, and a flag lets only the first call pay
 * out.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
using System.Collections.Generic;

public class FirstPurchaseTipW : ItemsTipW
{
    /// <summary>
    /// Set on the first GetReward call, so later calls return without granting again.
    /// </summary>
    bool hasGetReward;

    public int  coinNumber = 100000;
    public GameDataEditor.GDEUnlockTypeDataKeys rewardItemUnlockType = GameDataEditor.GDEUnlockTypeDataKeys.Gift;
    public bool removeAd = true;
    protected override void Start(){    
        // Registered before base.Start schedules the animation, so a hide before the animation
        // ends also grants the reward.
        OnHide.AddListener(GetReward);
        base.Start ();
    }
    protected override void PlayItemAnimFinish (){
		GetReward ();
        base.PlayItemAnimFinish ();
    }
	public void GetReward(){
		if (hasGetReward) {
			return;
		}
		hasGetReward = true;

        if(coinNumber > 0){
            Main.EarnMoney(coinNumber,false,false);
        }
        if (rewardItemUnlockType != GameDataEditor.GDEUnlockTypeDataKeys.None)
        {
            List<GameDataEditor.GDECarData> cars= null;
            // Uses the live garage's car list when a Garage exists, and otherwise the car records
            // from game data.
            if(Garage._intance != null){
                cars =  Garage._intance.cars;
            }else{
                cars = GDEDataExtensions.GetDataList<GameDataEditor.GDECarData>();
            }
            for (int i = 0; i < cars.Count; i++)
            {
                if (UnlockTypePanel.UnlockTypeAvailable(cars[i].unLockItem.unlockType, rewardItemUnlockType))
                {
                    cars[i].isunlock = true;
                }
            }
        }
        if (removeAd)
        {
           
        }
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
        NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");     
    }
    
}
