/*
 * Controls a tab-like button's look: a selected or unselected image and a red-dot marker. Instance
 * methods set one button, and the static overloads apply the same call to a single item, a params
 * array or a list, skipping null entries. ToggleOjectActive calls SetActive only when the active
 * state actually changes, and it ignores null objects.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ThreeStateButton : MonoBehaviour
{
    public Button _button;
    public Image redPoint;
    public GameObject unSelectObj, selectedObj;
    public bool choosed;

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor. It expects children
    /// named RedPoint and SelectedImage, and it does not fill unSelectObj.
    /// </summary>
    public void Reset() {
        _button = GetComponent<Button>();
        redPoint = transform.FindChild("RedPoint").GetComponent<Image>();
        selectedObj = transform.FindChild("SelectedImage").gameObject;
    }

    [ContextMenu("SetChoosed")]
    public void SetChoosed(bool setChoosed = true) {
        ToggleOjectActive(unSelectObj, !setChoosed);
        ToggleOjectActive(selectedObj, setChoosed);
        // Selecting hides the red dot by disabling its Image component. This is separate from the
        // GameObject active flag that SetResPoint and SetLight use, so the dot shows only when
        // both allow it.
        if (redPoint) {
            redPoint.enabled = !setChoosed;
        }
        choosed = setChoosed;
    }

    public void SetResPoint(bool setEnable) {
        if (redPoint) {
            redPoint.gameObject.SetActive(setEnable);
        }
    }


    /// <summary>
    /// This has the same effect as SetResPoint(isLight), but it reads activeSelf first and needs
    /// redPoint to be assigned.
    /// </summary>
    public void SetLight(bool isLight = true)
    {
        if (isLight)
        {
            if (!redPoint.gameObject.activeSelf)
            {
                redPoint.gameObject.SetActive(isLight);
            }
        }
        else
        {
            if (redPoint.gameObject.activeSelf)
            {
                redPoint.gameObject.SetActive(isLight);
            }
        }
    }

    public static void SetChoosed(ThreeStateButton item
            , bool setChoosed = true) {
        if (item != null) {
            item.SetChoosed(setChoosed);
        }
    }

    /// <summary>
    /// The params overloads let callers write SetChoosed(false, a, b, c) to clear several buttons
    /// in one call.
    /// </summary>
    public static void SetChoosed(bool setChoosed,params ThreeStateButton[] items) {
        for (int i = 0; i < items.Length; i++) {
            SetChoosed(items[i],setChoosed);
        }
    }

    public static void SetChoosed(bool setChoosed, List<ThreeStateButton> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            SetChoosed(items[i], setChoosed);
        }
    }


    #region ///设置红点

    public static void SetResPoint(ThreeStateButton item
        , bool setEnable)
    {
        if (item != null)
        {
            item.SetResPoint(setEnable);
        }
    }
    public static void SetResPoint(bool setEnable, params ThreeStateButton[] items)
    {
        for (int i = 0; i < items.Length; i++)
        {
            SetResPoint(items[i], setEnable);
        }
    }

    public static void SetResPoint(bool setEnable, List<ThreeStateButton> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            SetResPoint(items[i], setEnable);
        }
    }

    #endregion

    #region ///置灯


    public static void SetLight(ThreeStateButton item
        , bool isLight = true)
    {
        if (item != null)
        {
            item.SetLight(isLight);
        }
    }
    public static void SetLight(bool isLight, params ThreeStateButton[] items)
    {
        for (int i = 0; i < items.Length; i++)
        {
            SetLight(items[i], isLight);
        }
    }

    public static void SetLight(bool isLight, List<ThreeStateButton> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            SetLight(items[i], isLight);
        }
    }

    #endregion




    #region tool

    /// <summary>
    /// Being generic over Component means any component's GameObject can be toggled without writing
    /// .gameObject at each call site.
    /// </summary>
    public static void ToggleOjectActive<T>(T obj, bool flag) where T : Component
    {
        if (obj == null) return;

        if (obj.gameObject.activeSelf != flag)
            obj.gameObject.SetActive(flag);
    }

    public static void ToggleOjectActive(GameObject obj, bool flag)
    {
        if (obj == null) return;
        if (obj.activeSelf != flag)
            obj.SetActive(flag);
    }

    #endregion
}
