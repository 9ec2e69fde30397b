/*
 * Adjusts the display resolution on Awake so the width is about 5/3 of the height, and caps wide
 * screens at 1280×768 fullscreen. setDesignContentScale is a separate path that fits a 1280×800
 * design to the monitor's aspect ratio, once per instance.
 */
using UnityEngine;

public class SetScreen : MonoBehaviour
{

    private int scaleWidth, scaleHeight;

    void Awake()
    {
        SetResolutionTo800X480Ratio();
    }

    void OnApplicationPause(bool paused)
    {

    }


    public void setDesignContentScale()
    {
        // scaleWidth and scaleHeight stay 0 until the first successful run, so this body runs at
        // most once per instance.
        if (UnityEngine.Screen.currentResolution.width > 1280 && scaleWidth == 0 && scaleHeight == 0)
        {
            int width = UnityEngine.Screen.currentResolution.width;
            int height = UnityEngine.Screen.currentResolution.height;

            int tWidth = 1280;
            int tHeight = 800;

            float tScreen = (float)tWidth / tHeight;
            float curScreen = (float)width / height;

            // The design height is kept and the width grows for wider monitors, or the width is
            // kept and the height grows for narrower ones. For example, 1920×1080 gives floor(800
            // × 1.7778) = 1422, so the result is 1422×800.
            if (tScreen < curScreen)
            {
                tWidth = Mathf.FloorToInt(tHeight * curScreen);
            }
            else if (tScreen > curScreen)
            {
                tHeight = Mathf.FloorToInt(tWidth / curScreen);
            }

            scaleWidth = tWidth;
            scaleHeight = tHeight;

            Screen.SetResolution(scaleWidth, scaleHeight, true);
        }
    }

    public void SetResolutionTo800X480Ratio() {
        if (Screen.width > 1280) {
            Screen.SetResolution(1280,768,true);
        } else {
            //设置分辨率，宽等于屏幕高的5/3，不然75%的Android手机会出现上下黑边
            float width = Screen.height * 1.66667f;
            // For example, a height of 720 gives a width of 1200; this branch is not fullscreen.
            Screen.SetResolution((int)width, Screen.height, false);
            Debug.Log("SetScreen");
        }
    }
}
