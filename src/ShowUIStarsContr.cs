/*
 * Runs a level's star countdown display. Start reads the time limit, shows the three-star
 * threshold as mm:ss and starts a coroutine that calls FreshTime every second. FreshTime compares
 * carParkGameRule.time with the g3st, g2st and g1st thresholds, and the first time each one is
 * crossed it plays that star's tween and shows the next threshold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ShowUIStarsContr : MonoBehaviour
{
    public CarParkGameRule carParkGameRule;
    public RectTransform startPoint;
    public RectTransform endPoint;
    public float totalTime;
    public Image[] Stars;
    public Image timeFillImage;
    public Text StarText;
    public ImageSlot _StarText;
    public bool _enable = true;

    public void Start()
    {
        totalTime = Main.Sington().GetNowLevelData(carParkGameRule.level).Time;
        StarText.text = Main.Sington().GetNowLevelData(carParkGameRule.level).g3st.ToString();
        print("g3st  " + Main.Sington().GetNowLevelData(carParkGameRule.level).g3st.ToString());
        _FreashTime(Main.Sington().GetNowLevelData(carParkGameRule.level).g3st, StarText);
        StartCoroutine("DOUpdate");
    }

    /// <summary>
    /// One-shot flags, one per star: index 0 is one star and index 2 is three stars. FreshTime
    /// clears each flag so its tween plays only once.
    /// </summary>
    public bool[] showStarFlag = new bool[] { true, true, true };

    [ContextMenu(" FreshStar()")]
    public void FreshStar()
    {
        // Each star's x is its threshold's share of totalTime times the start-to-end span. With
        // totalTime 120, g3st 90 and a span of 400, the third star sits at 300.
        float stop3star = Main.Sington().GetNowLevelData(carParkGameRule.level).g3st / totalTime * (startPoint.anchoredPosition.x - endPoint.anchoredPosition.x);
        float stop2star = Main.Sington().GetNowLevelData(carParkGameRule.level).g2st / totalTime * (startPoint.anchoredPosition.x - endPoint.anchoredPosition.x);
        float stop1star = Main.Sington().GetNowLevelData(carParkGameRule.level).g1st / totalTime * (startPoint.anchoredPosition.x - endPoint.anchoredPosition.x);

        Stars[0].rectTransform.anchoredPosition = new Vector3(stop1star, Stars[0].rectTransform.anchoredPosition.y);
        Stars[1].rectTransform.anchoredPosition = new Vector3(stop2star, Stars[1].rectTransform.anchoredPosition.y);
        Stars[2].rectTransform.anchoredPosition = new Vector3(stop3star, Stars[2].rectTransform.anchoredPosition.y);
    }

    /// <summary>
    /// Runs FreshTime, waits one second, then starts a new copy of itself instead of looping.
    /// </summary>
    IEnumerator DOUpdate()
    {
        FreshTime();
        yield return new WaitForSeconds(1);
        StartCoroutine("DOUpdate");
    }

    public void FreshTime()
    {
        // Thresholds are checked from three stars down. If time drops below several of them in one
        // call, each matching tween plays in order and the text ends on the last value set. The
        // one-star branch leaves the text unchanged.
        if (carParkGameRule.time < Main.Sington().GetNowLevelData(carParkGameRule.level).g3st && showStarFlag[2])
        {
            _FreashTime(Main.Sington().GetNowLevelData(carParkGameRule.level).g2st, StarText);
            milaTor.Widget.UITween.ShowTween("ShowStar3", true);

            showStarFlag[2] = false;
        }
        if (carParkGameRule.time < Main.Sington().GetNowLevelData(carParkGameRule.level).g2st && showStarFlag[1])
        {
            _FreashTime(Main.Sington().GetNowLevelData(carParkGameRule.level).g1st, StarText);
            milaTor.Widget.UITween.ShowTween("ShowStar2", true);
            showStarFlag[1] = false;
        }
        if (carParkGameRule.time < Main.Sington().GetNowLevelData(carParkGameRule.level).g1st && showStarFlag[0])
        {
            milaTor.Widget.UITween.ShowTween("ShowStar1", true);
            showStarFlag[0] = false;
        }
    }

    void _FreashTime(float time, Text text)
    {
        // Truncates to whole minutes and seconds, so 125.7 becomes 02:05.
        int minute = (int)(time / 60.0f);
        int sec = (int)(time - minute * 60);

        text.text = minute.ToString("00") + ":" + sec.ToString("00");
    }
}
