/*
 * Makes this renderer's material cycle endlessly through half-intensity red, green and yellow, 0.3
 * s per step with linear easing.
 */
using DG.Tweening;
using UnityEngine;

public class ColorDoor : MonoBehaviour
{
	private Material mat;

	private void Start()
	{
		// Reading Renderer.material gives this renderer its own material instance, so other
		// objects sharing the material keep their color.
		this.mat = base.GetComponent<Renderer>().material;
		Sequence sequence = DOTween.Sequence();
		// Multiplying a Color scales alpha too, so each target color also has alpha 0.5.
		sequence.Append(this.mat.DOColor(Color.red * 0.5f, 0.3f));
		sequence.Append(this.mat.DOColor(Color.green * 0.5f, 0.3f));
		sequence.Append(this.mat.DOColor(Color.yellow * 0.5f, 0.3f));
		sequence.SetLoops(-1, LoopType.Restart).SetEase(Ease.Linear);
	}
}
