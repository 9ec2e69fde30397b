/*
 * Button that toggles one widget. If the widget named in widgetData is already on top of the
 * WidgetManager stack, it pops it; otherwise it pushes widgetData. The default data targets
 * DailyPanel.
 */
using UnityEngine.UI;
using UnityEngine;
using milaTor.Widget;
public class WidgetButton : MonoBehaviour{

	public Button button;
	public WidgetPushData widgetData = new WidgetPushData(WidgetName.DailyPanel, true, false, false, false, true);
	
	public void Reset(){
		// Reset fills button in the editor. Start needs it set, because it adds the click listener
		// without a null check.
		button = this.gameObject.GetComponent<Button> ();
	}
	void Start () {
		button.onClick.AddListener(OnButtonClick);
	}

	void Update () {
	
	}
	public void OnButtonClick(){
		if (CheckTopWidget(widgetData.id)) {
			OnPopClick ();
		} else {
			OnPushClick ();
		}
	}
    public static bool CheckTopWidget(WidgetName id)
    {
        return WidgetManager.Instance.CheckTopWidget(id);
    }
    public void OnPushClick()
    {
       widgetData.Push();
    }
    public void OnPopClick()
    {
        if (WidgetManager.Instance.nowStackSize >= 1)
        {
           WidgetManager.Instance.Pop(true);
        }
    }
}
