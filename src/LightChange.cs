/*
 * Cycles the attached Light through red, green and blue at half a second each, then back again,
 * looping forever in yoyo mode.
 */
using UnityEngine;
using DG.Tweening;

public class LightChange : MonoBehaviour {

	Light targetLight;
	void Start () {
		targetLight = GetComponent<Light>();
		Sequence s=DOTween.Sequence();
		s.Append (targetLight.DOColor(Color.red, 0.5f));
		s.Append (targetLight.DOColor(Color.green, 0.5f));
		s.Append (targetLight.DOColor(Color.blue, 0.5f));
		s.SetLoops(-1, LoopType.Yoyo);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
