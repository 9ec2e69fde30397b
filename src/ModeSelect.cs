/*
 * Keeps one mode button selected in modeList, stores its index in PlayerPrefs, and shows or hides
 * the "ModelPanel" through UITween. Start can hide the panel without animation. InitSelect then
 * picks a starting button and passes it to OnModeSelect with forceFresh set, so it is refreshed
 * even if it is already current. Buttons call OnModeSelect on click, and selecting the current
 * button again only refreshes its info.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using milaTor.Widget;
using System;

public class ModeSelect : MonoBehaviour
{
    private const string LastChooseModeIndexPrefKey = "LastChooseModeIndex";
    [SerializeField]
    private bool autoHideInStart = true;
    [SerializeField]
    private bool initWithLockMode;
    [SerializeField]
    private bool onlyFirstShowInitWithLockMode;
    [SerializeField]
    private bool initWithLastMode;

    [Header("Sort From Left To Right")]
    public List<ModeSelectBaseButton> modeList = new List<ModeSelectBaseButton>();
    /// <summary>
    /// Static, so it is shared by every ModeSelect; the first InitSelect call clears it.
    /// </summary>
    public static bool isFirstShowUp = true;

    public ModeSelectBaseButton currentModeButton;



    public int LastChooseModeIndex
    {
        get
        {
            return PlayerPrefs.GetInt(LastChooseModeIndexPrefKey, 0);
        }

        set
        {
            PlayerPrefs.SetInt(LastChooseModeIndexPrefKey, value);
        }
    }

    [ContextMenu("GetModeList")]
    public void GetModeList()
    {
        modeList.Clear();
        modeList.AddRange(gameObject.GetComponentsInChildren<ModeSelectBaseButton>(true));

        // Sorts by world x ascending, so index 0 is the leftmost button; LastChooseModeIndex
        // refers to this order.
        modeList.Sort(((ModeSelectBaseButton a, ModeSelectBaseButton b)=> {
            return Math.Sign(a.transform.position.x - b.transform.position.x);
        }));
    }

    void Start()
    {
        if(autoHideInStart)
        {
            TogglePanel(false, true);
        }

        InitSelect();
    }

    [ContextMenu("InitSelect")]
    public void InitSelect()
    {
        ModeSelectBaseButton target = null;

        // The default is the current button, or the rightmost one when none is set; modeList must
        // not be empty.
        target = currentModeButton != null ? currentModeButton:modeList[modeList.Count-1];

        // Picks the first locked button from the left; if every button is unlocked, the default
        // stays.
        if(initWithLockMode && (isFirstShowUp || !onlyFirstShowInitWithLockMode))
        {
            for (int i = 0; i < modeList.Count; i++)
            {
                if (!modeList[i].isUnlock)
                {
                    target = modeList[i];
                    break;
                }
            }
        }
        else if (initWithLastMode)
        {
            // The stored index must still fall inside modeList.
            target = modeList[LastChooseModeIndex];
        }

        isFirstShowUp = false;

        OnModeSelect(target, true);
    }

    public void OnPlayCurrentSeelctMode()
    {
        currentModeButton.PlayMode();
    }

    public void OnModeSelect(ModeSelectBaseButton evt)
    {
        OnModeSelect(evt,false);
    }

    public void OnModeSelect(ModeSelectBaseButton evt, bool forceFresh)
    {
        if(evt==null)
        {
            Debug.LogError("Null evt Error",gameObject);
            return;
        }

        if(!forceFresh && evt == currentModeButton)
        {
            evt.FreshModeInfo();
            return;
        }

        // Only buttons that are not selected are refreshed in the loop; the selected one is
        // refreshed once after it. If evt is not in modeList, the stored index is left as it was.
        for(int i =0 ; i < modeList.Count; i++)
        {
            var isCurrentMode = modeList[i] == evt;
            if(isCurrentMode)
            {
                LastChooseModeIndex = i;
            }
            else
            {
                modeList[i].FreshSelectState(isCurrentMode);
            }
        }

        evt.FreshSelectState(true);

        currentModeButton = evt;
    }

    public void TogglePanel(bool show)
    {
        TogglePanel(show,false);
    }

    public void TogglePanel(bool show, bool init)
    {
        // The init path sets the tween state directly, with no show or hide animation and no
        // analytics event.
        if(init)
        {
            if (show)
                UITween.SetTweenTarget("ModelPanel");
            else
                UITween.SetTweenHide("ModelPanel");

            return;
        }

        if (show)
        {
            AnalyticsEvent.LogItemShowEvent("Unlock Mode panel");
            UITween.ShowTween("ModelPanel", true);
        }
        else
        {
            AnalyticsEvent.LogEvent("Hide Unlock Mode panel");
            UITween.HideTween("ModelPanel",true);
        }
    }
   
}
