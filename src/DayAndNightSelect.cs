/*
 * Switches between day and night by flipping the stored isDayTime flag and playing the DayTime
 * tween group. On start, it snaps the tweens to the saved state without animating.
 */
using UnityEngine;

public class DayAndNightSelect : MonoBehaviour {

	void Start ()
    {
        this.FreshTime(true);
    }

    public void ToggleDayAndNight()
    {
        // Toggles during a running transition are ignored so that the flag and the visuals stay in
        // step.
        if (!milaTor.Widget.UITween.GetIsTweening("DayTime"))
        {
            Main.Sington().GetUserData().isDayTime = !Main.Sington().GetUserData().isDayTime;
            this.FreshTime(false);
        }
    }

    private void FreshTime(bool withoutTween)
    {
        if (Main.Sington().GetUserData().isDayTime)
        {
            if (withoutTween)
            {
                milaTor.Widget.UITween.SetTweenTarget("DayTime");
            }
            else
            {
                milaTor.Widget.UITween.ShowTween("DayTime", true);
            }
        }
        else
        {
            if (withoutTween)
            {
                milaTor.Widget.UITween.SetTweenHide("DayTime");
            }
            else
            {
                milaTor.Widget.UITween.HideTween("DayTime", true);
            }
        }
    }
}
