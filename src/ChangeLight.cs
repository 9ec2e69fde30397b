/*
 * Keeps the lens flare off until a changeColor notification, then shows it and pulses its colour
 * to red and back forever.
 */
using UnityEngine;
using DG.Tweening;

public class ChangeLight : MonoBehaviour {

	public LensFlare light;
	// Use this for initialization
	void Start () {
		light.enabled = false;
		NotificationCenter.DefaultCenter.AddObserver(this,"changeColor");
	}
	void changeColor(){
		light.enabled = true;
		DOTween.To(() => light.color, x => light.color = x, Color.red, 0.3f).SetEase(Ease.InOutSine).SetLoops(-1,LoopType.Yoyo);
	}
}
