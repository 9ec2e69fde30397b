/*
 * Shows the "SocialButton" UI tween when the attached toggle is on and hides it when off.
 */
using UnityEngine;
using UnityEngine.UI;

public class openOrclose : MonoBehaviour {

    public void Click()
    {
        if (GetComponent<Toggle>().isOn == true)
        {
            milaTor.Widget.UITween.ShowTween("SocialButton", true);
        }
        else
        {
            milaTor.Widget.UITween.HideTween("SocialButton", true);
        }
    }
}
