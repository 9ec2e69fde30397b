/*
 * Runs a daily login bonus panel whose state lives entirely in PlayerPrefs: the day of year last
 * processed, the index of today's entry in dayList, and one flag each for the normal and the ad
 * reward. Start first advances or resets the streak through CheckIsNewDay, wires the ad and claim
 * callbacks, then calls FreshDayState to paint each OneDayItem and choose which button shows.
 * Claiming goes through GetRewards, whose callback sets a flag, stamps the day, repaints, posts
 * notifications and raises OnGetReward. The static helpers read the same keys by literal name,
 * matching the default values of the key fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyBonusControl : MonoBehaviour
{

    public delegate void GetReward();
    /// <summary>
    /// Raised at the end of each claim callback, for the normal reward and for the ad reward alike.
    /// </summary>
    public static event GetReward OnGetReward;

    [SerializeField]
    public List<OneDayItem> dayList;
    public RewardWatchAdButtonItem watchAdToGetMoreReward;
    public Button getRewardButton;

    public enum loopType { continueLastDay, restart };

    public loopType dayLoop = loopType.restart;

    /// <summary>
    /// The key fields below name PlayerPrefs entries; the static methods further down use the same
    /// strings as literals.
    /// </summary>
    [HideInInspector]
    public string NowDay = "NowDay";


    [HideInInspector]
    public string DayNumber = "DayNumber";

    [HideInInspector]
    public string HasGotReward = "HasGotReward";
    [HideInInspector]
    public string HasGotADsReward = "HasGotADsReward";


    void Start()
    {
        milaTor.Widget.UITween.HideTween(panelName: "DailyTip", showGameObject: true);
        CheckIsNewDay();

        //只需被调用1次，切换的时候不需要添加侦听
        watchAdToGetMoreReward.finishWatchAdAction = FinishWatchAd;                     //观看广告后奖励的功能侦听
        watchAdToGetMoreReward.availableActionButton = OnClickWatchVideo;               //可点击时做什么事的侦听
        getRewardButton.onClick.AddListener(OnClickGetRewards);                         //点击领取的侦听
        FreshDayState();
    }


    public void CheckIsNewDay()//创建窗口时判断是否是新的一天
    {
        int nowDay = PlayerPrefs.GetInt(NowDay);//获取存到的当前天数,第一次是0

        // NowDay is the day the panel last took a new day (or a reward was claimed), so the
        // streak moves once a day, and only after a day that was claimed. On the first run it
        // reads 0, which never equals a DayOfYear (1 to 366).
        if (DateTime.Now.DayOfYear != nowDay)//判断当前天数和存储天数是否一致
        {
            // Read before the flag is cleared on the next lines, otherwise the continuity test
            // below would always see false.
            bool claimed = HasGot_NomalReward();
            //新的一天，初始化领取状态；
            PlayerPrefs.SetInt(HasGotReward, 0);
            PlayerPrefs.SetInt(HasGotADsReward, 0);

            // The default of -1 means no streak has been stored yet.
            int dayNumber = PlayerPrefs.GetInt(DayNumber, -1);//获取存到的号数
            // Example with 7 days after reaching index 6: restart stores -1, so the next branch
            // gives 0; continueLastDay stores 5, so a consecutive claimed day lands back on 6,
            // while a missed day still falls to 0.
            if (dayNumber == (dayList.Count - 1))
            {
                if (dayLoop == loopType.restart)
                {
                    dayNumber = -1;
                    PlayerPrefs.SetInt(DayNumber, dayNumber);
                }
                if (dayLoop == loopType.continueLastDay)
                {
                    dayNumber = dayList.Count - 2;//置为倒数第二天
                    PlayerPrefs.SetInt(DayNumber, dayNumber);
                }

            }

            // Example: stored day 100, today 101, yesterday claimed, index 2 becomes 3; stored day
            // 100 and today 102 gives 0. From day 365 to day 1 the difference is -364, so the
            // streak also resets.
            if (dayNumber == -1)
            {
                //今天是第一次
                dayNumber = 0;//今天为1号
                PlayerPrefs.SetInt(DayNumber, dayNumber);
            }
            else if (DateTime.Now.DayOfYear - nowDay == 1 && claimed)
            {
                //今天是连续的一天
                dayNumber += 1;
                PlayerPrefs.SetInt(DayNumber, dayNumber);
            }
            else
            {
                //不是连续的一天，重新开始
                dayNumber = 0;
                PlayerPrefs.SetInt(DayNumber, dayNumber);
            }
            // Stamping today here makes later openings on the same day skip this whole block.
            PlayerPrefs.SetInt(NowDay, DateTime.Now.DayOfYear);
        }

    }

    public void FreshDayState()//刷新当天的显示状态
    {
        // Start calls CheckIsNewDay before this, so the index read here is the one it stored.
        int dayNumber = PlayerPrefs.GetInt(DayNumber, -1);




        // Three states: nothing claimed shows the claim button; normal claimed without the ad
        // shows the ad button; both claimed hides both and shows the tip. Past days (i <
        // dayNumber) are marked as got, and today is included only once both rewards are taken.
        if (!HasGot_NomalReward())
        {
            for (int i = 0; i < dayList.Count; i++)
            {
                if (i < dayNumber)
                {
                    dayList[i].SetToHasGet();
                }
            }
            dayList[dayNumber].SetTodayChoosed();

            watchAdToGetMoreReward.gameObject.SetActive(false);
            getRewardButton.gameObject.SetActive(true);
        }
        else
        {
            dayList[dayNumber].SetGetNomalReward(false);

            if (HasGot_ADsReward())
            {
                for (int i = 0; i < dayList.Count; i++)
                {
                    if (i <= dayNumber)
                    {
                        dayList[i].SetToHasGet();
                    }
                }
                dayList[dayNumber].SetTodayChoosed();

                watchAdToGetMoreReward.gameObject.SetActive(false);
                getRewardButton.gameObject.SetActive(false);
                milaTor.Widget.UITween.ShowTween(panelName: "DailyTip", showGameObject: true);
            }

            // Nothing between the two checks changes the ad flag, so exactly one of these two
            // branches runs.
            if (!HasGot_ADsReward())
            {
                for (int i = 0; i < dayList.Count; i++)
                {
                    if (i < dayNumber)
                    {
                        dayList[i].SetToHasGet();
                    }
                }
                dayList[dayNumber].SetTodayChoosed();
                dayList[dayNumber].SetWatchAds();
                watchAdToGetMoreReward.gameObject.SetActive(true);
                getRewardButton.gameObject.SetActive(false);
            }
        }
    }




    //领取奖励时修改PlayerPrefs里的数值们
    public void OnClickGetRewards()
    {
        if (!HasGot_NomalReward())
        {
            GetRewards();

            // The flag is only set inside the claim callback, so until then the check above would
            // still pass; disabling the button stops repeated clicks.
            getRewardButton.enabled = false;
        }
    }

    public void OnClickGetRewards_Delay(float delayTime)
    {
        if (!HasGot_NomalReward())
        {
            // Invoke finds the method by this name string, so it must match
            // DelayOnClickGetRewards.
            Invoke("DelayOnClickGetRewards", delayTime);
        }
    }

    void DelayOnClickGetRewards()
    {
        GetRewards();
    }

    public void GetRewards(bool nomalReward = true, bool watchAdsReward = false)
    {
        // Both callbacks below capture this index, not a value read later.
        int dayNumber = PlayerPrefs.GetInt(DayNumber, -1);

        if (nomalReward)//触发第一次奖励
        {
            dayList[dayNumber].GetNomalReward(
            () =>
                {
                    dayList[dayNumber].InvokeRewardEvent(nomalReward: nomalReward, watchAdsReward: false);
                    PlayerPrefs.SetInt(HasGotReward, 1);    //领取标签视为：已经登录过
                    // Refreshing NowDay keeps CheckIsNewDay from treating today as new and lets
                    // the day test in HasGotAdsReward pass.
                    PlayerPrefs.SetInt(NowDay, DateTime.Now.DayOfYear);
                    FreshDayState();

                    NotificationCenter.DefaultCenter.PostNotification(this, "FreshCheckState");      //领取后发广播，让判断状态的更新
                    NotificationCenter.DefaultCenter.PostNotification(this, "FreshRedPointSymbol");
                    OnGetReward?.Invoke();
                }
            );
        }
        else//触发看广告后的奖励
        {
            dayList[dayNumber].GetADsReward(
            () =>
                {
                    // Only the ad reward event fires here, because the normal one was paid by the
                    // earlier claim.
                    dayList[dayNumber].InvokeRewardEvent(nomalReward: false, watchAdsReward: watchAdsReward);  //只触发广告奖励
                    PlayerPrefs.SetInt(HasGotADsReward, 1);
                    PlayerPrefs.SetInt(NowDay, DateTime.Now.DayOfYear);
                    FreshDayState();

                    NotificationCenter.DefaultCenter.PostNotification(this, "FreshCheckState");      //领取后发广播，让判断状态的更新
                    NotificationCenter.DefaultCenter.PostNotification(this, "FreshRedPointSymbol");
                    OnGetReward?.Invoke();

                    milaTor.Widget.UITween.ShowTween(panelName: "DailyTip", showGameObject: true);
                }
            );
        }
    }

    public static bool HasGotNomalReward()
    {
        if (PlayerPrefs.GetInt("HasGotReward") == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public static bool HasGotAdsReward()
    {
        // Unlike HasGot_ADsReward, this also requires NowDay to be today, so a flag left over from
        // an earlier day reads false before CheckIsNewDay clears it.
        if (PlayerPrefs.GetInt("HasGotADsReward") == 0 || PlayerPrefs.GetInt("NowDay") != DateTime.Now.DayOfYear)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// The first call each day returns true and stores the day, and later calls that day return
    /// false, so the answer is used up when it is read.
    /// </summary>
    public static bool TodayIsFirstEnterGame()
    {
        int savedDay = PlayerPrefs.GetInt("IsFirstEnter_TodayData", 0);

        if (DateTime.Now.DayOfYear != savedDay)//判断当前天数和存储天数是否一致
        {
            PlayerPrefs.SetInt("IsFirstEnter_TodayData", DateTime.Now.DayOfYear);
            return true;
        }

        return false;
    }


    public bool HasGot_NomalReward()
    {
        if (PlayerPrefs.GetInt(HasGotReward) == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public bool HasGot_ADsReward()
    {
        if (PlayerPrefs.GetInt(HasGotADsReward) == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    //触发观看视频的流程
    void OnClickWatchVideo(RewardWatchAdButtonItem target)
    {
        // FinishWatchAd, assigned in Start as finishWatchAdAction, is the path by which the reward
        // is granted after the ad.
        ZallalinSDK.Instance().WatchRewardAd(target);
    }
    //激活观看后的奖励
    public void FinishWatchAd()
    {
        // Passing false for the normal reward selects the ad branch of GetRewards.
        GetRewards(false, true);
        watchAdToGetMoreReward.enabled = false;
    }

    [ContextMenu("查找days")]
    public void SearchDays()
    {
        // Rebuilds the list from the child OneDayItems in hierarchy order, and that order becomes
        // the day order.
        dayList.Clear();
        OneDayItem[] days = this.GetComponentsInChildren<OneDayItem>();
        for (int i = 0; i < days.Length; i++)
        {
            dayList.Add(days[i]);
        }
    }


}
