/*
 * Controls a floating panel over an object that shows a countdown, a warning state and a danger
 * state. CreateCriminalHeadInfo instantiates the panel under an anchor and starts both tween
 * groups hidden. Callers then push the time, the fill amounts and the flag changes.
 * FreshInfoDirectionAndScale aims the panel along the camera's line of sight and scales it with
 * distance. Warning and danger are exclusive, and tweens replay only when a state actually
 * changes.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using milaTor.Widget;

public class CriminalHeadInfo : MonoBehaviour
{
    public Transform viewCameraTranform;
    public RectTransform itemInfoRoot;
    public string timeInfoFormat;
    public Text timeLeftText;
    public bool inWarnging;
    public Image warningFillImage;
    public GameObject InwarningInfoRoot;
    public UITween[] warningTweens;
    public bool inDanger;

    public GameObject InDangeInfoRoot;
    public Image dangerFillImage;

    public UITween[] dangerTweens;
    public Vector2 itemScaleRange = new Vector2(0.5f, 1f);
    public Vector2 itemScaleDistanceRange = new Vector2(10, 30);
    public string timeInfoTrailStr = "S";

    /// <summary>
    /// An editor helper that sorts child UITweens into the warning and danger arrays by tweenName;
    /// any other name is only logged.
    /// </summary>
    [ContextMenu("GetUItweenList")]
    public void GetUItweenList()
    {
        List<UITween> warn = new List<UITween>();
        List<UITween> dange = new List<UITween>();
        var tweens = gameObject.GetComponentsInChildren<UITween>();
        for (int i = 0; i < tweens.Length; i++)
        {
            if (tweens[i].tweenName == "InfoWarning")
            {
                warn.Add(tweens[i]);
            }
            else if (tweens[i].tweenName == "InfoDanger")
            {
                dange.Add(tweens[i]);
            }
            else
            {
                Debug.Log(tweens[i].gameObject.name + " --> Unknow Tween Group --> " + tweens[i].tweenName, tweens[i].gameObject);
            }
        }

        this.warningTweens = warn.ToArray();
        this.dangerTweens = dange.ToArray();
    }

    void Start()
    {

    }

    void Update()
    {
    }

    public void ToggleInfo(bool show)
    {
        if (this.itemInfoRoot.gameObject.activeSelf != show)
        {
            this.itemInfoRoot.gameObject.SetActive(show);
        }
    }

    public void FreshTimeInfo(float value)
    {
        if (timeLeftText != null)
        {
            // A D or d format is an integral format that float.ToString rejects, so the value is
            // truncated to int first; for example, 12.7 with D2 gives "12", then "12S".
            if (this.timeInfoFormat.Contains("D") || this.timeInfoFormat.Contains("d"))
            {
                timeLeftText.text = ((int)value).ToString(timeInfoFormat) + this.timeInfoTrailStr;
            }
            else
            {
                timeLeftText.text = value.ToString(timeInfoFormat) + this.timeInfoTrailStr;
            }
        }
    }

    public void FreshFlagState(bool warningFlag, bool dangeFlag)
    {
        // Danger overrides warning, so the two are never shown together.
        if (dangeFlag) warningFlag = false;

        // The state fields are updated by ref, which is how repeated calls with the same flags
        // skip replaying the tweens.
        ToggleState(warningTweens, ref inWarnging, warningFlag);
        ToggleState(dangerTweens, ref inDanger, dangeFlag);

        if (InwarningInfoRoot != null && this.InwarningInfoRoot.activeSelf != warningFlag)
        {
            this.InwarningInfoRoot.SetActive(warningFlag);
        }
        if (InDangeInfoRoot != null && this.InDangeInfoRoot.activeSelf != dangeFlag)
        {
            this.InDangeInfoRoot.SetActive(dangeFlag);
        }
    }

    public static void ToggleState(UITween[] tweens, ref bool oldState, bool newState)
    {
        // Show or hide plays only on a change, and then the caller's field stores the new state.
        if (oldState != newState)
        {
            if (newState)
            {
                UITween.ShowTween(false, tweens);
            }
            else
            {
                UITween.HideTween(false, tweens);
            }
            oldState = newState;
        }
    }

    public void FreshInfoDirectionAndScale()
    {

        // Without a camera, the panel falls back to identity rotation and the smallest scale.
        if (this.viewCameraTranform == null)
        {
            this.itemInfoRoot.localRotation = Quaternion.identity;
            this.itemInfoRoot.localScale = Vector3.one * itemScaleRange.x;
            return;
        }

        //fresh the direction
        Vector3 cameraToItem = this.itemInfoRoot.position - this.viewCameraTranform.position;
        // Points the panel's forward axis away from the camera, along the line of sight.
        this.itemInfoRoot.forward = cameraToItem.normalized;

        //fresh the scale
        float scaleKey = Mathf.InverseLerp(this.itemScaleDistanceRange.x, this.itemScaleDistanceRange.y, cameraToItem.magnitude);
        this.itemInfoRoot.localScale = Vector3.one * Mathf.Lerp(itemScaleRange.x, itemScaleRange.y, scaleKey);
    }

    public void FreshFill(float warningPercent, float dangerPercent)
    {
        if (this.warningFillImage != null) this.warningFillImage.fillAmount = warningPercent;
        if (this.dangerFillImage != null) this.dangerFillImage.fillAmount = dangerPercent;
    }

    public static CriminalHeadInfo CreateCriminalHeadInfo(CriminalHeadInfo headInfoPrefab, Transform cdPosition, Transform viewCameraTranform)
    {
        // The panel is reparented to the anchor and zeroed locally, with the prefab's own local
        // scale restored so it follows the anchor.
        CriminalHeadInfo infoInstance = Instantiate(headInfoPrefab, cdPosition.position, cdPosition.rotation);
        infoInstance.transform.SetParent(cdPosition);
        infoInstance.transform.localPosition = Vector3.zero;
        infoInstance.transform.localRotation = Quaternion.identity;
        infoInstance.transform.localScale = headInfoPrefab.transform.localScale;

        infoInstance.viewCameraTranform = viewCameraTranform;

        // The tweens start hidden so that the first ToggleState with true plays a show.
        UITween.SetTweenHide(infoInstance.warningTweens);
        UITween.SetTweenHide(infoInstance.dangerTweens);

        UITween.SetTweenHide(infoInstance.warningTweens);
        UITween.SetTweenHide(infoInstance.dangerTweens);
        return infoInstance;
    }
}
