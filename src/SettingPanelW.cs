/*
 * Settings widget whose hide handler hides the SettingButton tween, which TopBarW shows when
 * settings opens.
 */
using UnityEngine;
using milaTor.Widget;

public class SettingPanelW : Widget {
  
	protected override void Awake() {
	
	}

	void OnDestroy() {
		base.DestroyWidget();
	}

    public void OnShow()
    {
    }

    public void OnHide()
    {
       UITween.HideTween("SettingButton");
    }
}
