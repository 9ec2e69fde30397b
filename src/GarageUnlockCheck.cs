/*
 * Drives four indicator objects for a garage screen, showing whether the current car's paints,
 * wheels or upgrade, or any locked car, can be paid for with the player's coins right now. Update
 * counts down freshLeftTime and calls FreshState, which resets the countdown, so the check repeats
 * every freshInterval seconds. Each check goes through CoinUnlockAvailable, which needs both an
 * unlock type that UnlockTypePanel accepts for coins and enough coins.
 */
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;

public class GarageUnlockCheck : MonoBehaviour
{
    public Garage targetGarage;
    public GameObject paintUnlockAvailable;
    public GameObject tyreUnlockAvailable;
    public GameObject upgradeAvailable;
    public GameObject buyCarAvailable;

    public float freshInterval=0.2f;
    /// <summary>
    /// This defaults to 0, so the first Update already triggers a refresh. Update only counts down
    /// while it is at least 0, so a negative freshInterval stops refreshing after one call.
    /// </summary>
    public float freshLeftTime;

    public GDEUserDataData userData;
    public GDECarData preCarData;
    public int preCoinCount=-1;

    public void FreshState()
    {
        freshLeftTime = freshInterval;

        userData = Main.Sington().GetUserData();

        preCarData = targetGarage.GetNowCar();
        preCoinCount = userData.money;

        // The paint, wheel and upgrade hints also require the current car to be unlocked; the
        // buy-car hint does not.
        paintUnlockAvailable.SetActive(CheckItemUnlock(preCarData.paint_list, preCoinCount)&&preCarData.isunlock);
        tyreUnlockAvailable.SetActive(CheckItemUnlock(preCarData.wheel_list, preCoinCount) && preCarData.isunlock);
        upgradeAvailable.SetActive(CheckUpgrade(preCarData, preCoinCount) && preCarData.isunlock);
        buyCarAvailable.SetActive(CheckBuyCar(targetGarage.cars, preCoinCount));
    }


    public bool CheckUpgrade(GDECarData targetCar,int coinCount)
    {
        bool result = false;
        // A car at nowLevel 5 never reports an upgrade, whatever the coin count.
        if(targetCar.nowLevel!=5)
        {
            if (CoinUnlockAvailable( coinCount, targetCar.upgradeItem))
            {
                result = true;
            }
        }
        return result;
    }

    public bool CheckBuyCar(List<GDECarData> carList, int coinCount)
    {
        bool result = false;
        // The loop keeps scanning after a match. The result is true if at least one locked car is
        // affordable, and false for an empty list.
        for (int i = 0; i < carList.Count; i++)
        {
            if (!carList[i].isunlock)
            {
                if (CoinUnlockAvailable(coinCount, carList[i]))
                {
                    result = true;
                }
            }
        }
        return result;
    }


    bool CheckItemUnlock(List<GDEItemData> itemList,int coinCount)
    {
        bool result = false;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].isunlock)
            {
                if (CoinUnlockAvailable(coinCount, itemList[i]))
                {
                    result = true;
                }
            }
        }

        return result;
    }

    bool CoinUnlockAvailable<T>(int coinCount,T item) where T : IGDEPropertyUnLockItem
    {
        return CoinUnlockAvailable(coinCount, item.unLockItem);
    }

    bool CoinUnlockAvailable(int coinCount, GDEUnLockItemData unLockItem)
    {
        // An item whose unlock type is not a coin type never counts as affordable, however many
        // coins there are.
        if(!UnlockTypePanel.CoinUnlockAvailable(unLockItem.unlockType))
        {
            return false;
        }

        // Equal coins are enough: 100 coins against a cost of 100 passes.
        if(coinCount<unLockItem.coin)
        {
            return false;
        }
        return true;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (freshLeftTime >= 0)
        {
          freshLeftTime-=Time.deltaTime;
            if (freshLeftTime <= 0)
            {
               FreshState();
            }
        }

    }
}
