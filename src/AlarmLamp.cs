/*
 * Pulses a lens flare's color toward red and back forever with a sine-eased 0.3-second yoyo tween.
 */
using UnityEngine;
using DG.Tweening;

public class AlarmLamp : MonoBehaviour 
{
	public LensFlare light ;

    void Start()
    {
		DOTween.To (() => light.color, x => light.color = x, Color.red, 0.3f).SetEase (Ease.InOutSine).SetLoops (-1, LoopType.Yoyo);
    }

	
}
