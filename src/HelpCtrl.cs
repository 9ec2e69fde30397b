/*
 * Plays the Help tween when enabled and loads the Cover or SceneSelect scene from the back and
 * next buttons.
 */
using UnityEngine;

public class HelpCtrl : MonoBehaviour {

	void OnEnable(){
		milaTor.Widget.UITween.ShowTween("Help");
	}
	
	public void OnBack() {

		ChangeScene.StartChange("Cover");
	}
	
	public void OnNext() {
		 
		ChangeScene.StartChange("SceneSelect");
	}
}
