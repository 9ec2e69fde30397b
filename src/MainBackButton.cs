/*
 * Back button that unwinds the UI one layer at a time: cached widgets first, then the widget
 * stack, the level panel and the special offer list, and last a load of backSceneName.
 * NeedBackButton and OnBackAction test the same conditions in the same order, so when
 * checkifNeedItem is set the button shows exactly when a back action has something to do. Clicks
 * are debounced. Every back action posts SetAllUnchoosed, which TopBarW observes.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
using System.Collections.Generic;

public class MainBackButton : MonoBehaviour {

    public Button backButton;
    public bool checkifNeedItem;
    public string backSceneName = "Cover";
    public float clickMinInterval = 1;
    /// <summary>
    /// Starts at -1 so the first click passes the interval check even at time zero: 0 - (-1) = 1,
    /// which is not below the default interval of 1.
    /// </summary>
    public float lastClickTime = -1;

    public List<GameObject> conflitItems = new List<GameObject>();
    void Start () {
        backButton.onClick.AddListener(OnBackClick);
	}
	
	void Update () {
        if (checkifNeedItem)
        {
            bool needBackButton = NeedBackButton(backSceneName);
            // Hides the button by scaling it to zero instead of deactivating it, so this component
            // keeps running Update.
            transform.localScale = needBackButton ? Vector3.one : Vector3.zero;
            UnlockTypePanel.ToggleOjectActive(conflitItems, !needBackButton);
        }
	}

    void Reset()
    {
        backButton = GetComponent<Button>();
    }

    void OnDestroy()
    {
        backButton.onClick.RemoveListener(OnBackClick);
    }

    public void OnBackClick()
    {
        // Example with the default interval of 1: a click at 10.0 and then one at 10.4 gives 0.4 <
        // 1, so the second click is ignored and lastClickTime stays 10.0.
        if (Time.realtimeSinceStartup - lastClickTime < clickMinInterval)
        {
            Debug.LogError("Ignore Double Click");
            return;
        }
        lastClickTime = Time.realtimeSinceStartup;
        OnBackAction(this, backSceneName);
    }

    public static bool NeedBackButton(string backSceneName)
    {
        bool need = false;
        WidgetManager.Instance.ClearNullItems();
        if (WidgetPopAndCacheButton.CheckPushCacheWidgets(false))
        {
            need = true;
        }
        else if (WidgetManager.Instance.nowStackSize >= 1)
        {
            need = true;
        }
        else if (LevelAndScenePanelControl.instance != null && LevelAndScenePanelControl.instance.isShow)
        {
            need = true;
        }
        else if (SpecialOffserScroll.Instance != null && SpecialOffserScroll.Instance.inShowingItems)
        {
            need = true;
        }
        else if (!string.IsNullOrEmpty(backSceneName))
        {
            need = true;
        }
        return need;
    }

    public static bool OnBackAction(Component aSender, string backSceneName = "")
    {
        // Only the first matching branch runs. Hiding the level panel or the special offers leaves
        // success false.
        bool success = false;
        if (WidgetPopAndCacheButton.CheckPushCacheWidgets(false))
        {
            WidgetPopAndCacheButton.PushCacheWidgets();
            success = true;
        }
        else if (WidgetManager.Instance.nowStackSize >= 1)
        {
            WidgetManager.Instance.Pop(true);
            success = true;
        }
        else if (LevelAndScenePanelControl.instance != null && LevelAndScenePanelControl.instance.isShow)
        {
            LevelAndScenePanelControl.instance.Hide();
        }
        else if (SpecialOffserScroll.Instance != null && SpecialOffserScroll.Instance.inShowingItems)
        {
            SpecialOffserScroll.Instance.hideSpecialOfferItems();
            if (SpecialOffserScroll.Instance.inShowingTimer)
            {
                SpecialOffserScroll.Instance.ToggleSpecialOfferTimer(true);
            }
        }
        else if (!string.IsNullOrEmpty(backSceneName))
        {
            
            if (Garage._intance != null)
            {
                Garage._intance.CheckCarSurface();
            }
			Loading.LoadScene (backSceneName,"Loading");
            success = true;
        }
        NotificationCenter.DefaultCenter.PostNotification(aSender, "SetAllUnchoosed");
        return success;

    }
}
