/*
 * Sets up a one-time list of reward actions for a FlyRewards component and carries out the rewards
 * themselves. Each reward first shows a dialog. Closing it plays a count-up animation on the
 * matching Text, and the game state changes only when that animation finishes. Hard mode offers
 * 6000 coins or full health. Normal mode offers four coin amounts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class FlyRewardsDemo : MonoBehaviour
{


    public FlyRewards FlyRewardsAciton;


    public Text moneyRewardText;
    public GetRewardAnim moneyRewarAnim;
    public Text oilRewardText;
    public GetRewardAnim oilRewarAnim;

    public Text goldRewardText;
    public GetRewardAnim goldRewarAnim;

    public Text hpRewardText;
    public GetRewardAnim hpRewarAnim;



    /// <summary>
    /// Guards InitGiftRewardActions so that it builds the action list only once.
    /// </summary>
    bool InitRewardFlag = false;




    // Use this for initialization
    public void Start()
    {
        InitGiftRewardActions();






    }



    public void InitGetRewardAnimItems()
    {
        ToggleOjectActive(moneyRewarAnim, false);
        ToggleOjectActive(oilRewarAnim, false);
        ToggleOjectActive(goldRewarAnim, false);
        ToggleOjectActive(hpRewarAnim, false);



    }


    public void InitGiftRewardActions()
    {


        if (InitRewardFlag)
        {
            return;
        }
        InitRewardFlag = true;

        InitGetRewardAnimItems();

        // Each action comes with a number, and in both branches these numbers sum to 100.
        List<FlyRewards.ActionConfigure> list = new List<FlyRewards.ActionConfigure>();

        if ( Main.Sington().GetUserData().inHardMode)
        {

            list.Add(new FlyRewards.ActionConfigure(() =>
            {

                AddMoney(6000);
            }, 50f));


            list.Add(new FlyRewards.ActionConfigure(() =>
            {

                AddHpPercent(1f);
            }, 50f));
        }
        else
        {

            list.Add(new FlyRewards.ActionConfigure(() =>
            {

                AddMoney(2000);
            }, 40f));

            list.Add(new FlyRewards.ActionConfigure(() =>
            {

                AddMoney(4000);
            }, 30f));


            list.Add(new FlyRewards.ActionConfigure(() =>
            {

                AddMoney(6000);
            }, 20f));

            list.Add(new FlyRewards.ActionConfigure(() =>
            {

                AddMoney(8000);
            }, 10f));
        }


        FlyRewardsAciton.SetActionList(list.ToArray());


    }

    public void temp()
    {

    }




    public void AddMoney(int count)
    {
        this.GetComponent<FlyRewardControl>().dialogPanel_FlyReward.ShowInfo(
            "You got <color=green>" +
            count +
            "</color> coins.",
             () =>
             {
                 // Coins are added only after the animation's completion callback, not when the
                 // dialog opens.
                 FlyRewards.PlayRewardAnim(count, moneyRewardText, moneyRewarAnim, () =>
                {
                    Main.EarnMoney(count, false, false);
                });


             }

             );

    }

    /// <summary>
    /// The percent is cast to int for the animation, so 60.5 is shown as 60, but the full float is
    /// passed to OilAdder.
    /// </summary>
    public void GasReward(float pesent = 60)
    {
        this.GetComponent<FlyRewardControl>().dialogPanel_FlyReward.ShowInfo(
             "You got <color=green>" +
             pesent +
             "</color> % Gas.",
               () =>
               {
                   FlyRewards.PlayRewardAnim((int)pesent, oilRewardText, oilRewarAnim, () =>
                   {
                       OilAdder.GetSington().WatchADsdPlayerLife(pesent);
                   });

               }

               );

    }


    public void AddHpPercent(float hpPercent)
    {
        this.GetComponent<FlyRewardControl>().dialogPanel_FlyReward.ShowInfo(
             "You got <color=green>" +
             Mathf.CeilToInt(hpPercent* 100 ) +
             "</color> % Blood.",

              () =>
              {
                  int nowCarHp = (int)CarParkGameRule.single.hp;







                  // Example with max hp 100, current hp 70 and hpPercent 1: addHp is 100, targetHp
                  // is Clamp(170, 0, 100) = 100, and addHp becomes 30. If hp is already full,
                  // targetHp stays 100 and addHp is clamped up to 1 for the animation.
                  int addHp = (int)(CarParkGameRule.single.nowCarData.hp * hpPercent);
                  int targetHp = Mathf.Clamp(nowCarHp + addHp, 0, CarParkGameRule.single.nowCarData.hp);
                  addHp = Mathf.Clamp(targetHp - nowCarHp, 1, CarParkGameRule.single.nowCarData.hp);

                  Debug.Log("Add HP :target percent " + hpPercent + " --> " + addHp + " --> TIme " + Time.time);

                  FlyRewards.PlayRewardAnim(addHp, hpRewardText, hpRewarAnim, () =>
                    {

                        // The health value is set directly to the clamped target, not increased by
                        // addHp.
                        CarParkGameRule.single.hp = targetHp;
                        CarParkGameRule.single.FreshHp();

                    });


              }

              );

    }






    public static void ToggleOjectActive<T>(T obj, bool flag) where T : UnityEngine.Component

    {



        // Casting to UnityEngine.Object uses Unity's null check, so destroyed components are
        // skipped as well. Objects already in the requested state are left as they are.
        if (!((UnityEngine.Object)obj == (UnityEngine.Object)null || obj.gameObject.activeSelf == flag))
        {

            obj.gameObject.SetActive(flag);
        }
    }










}
