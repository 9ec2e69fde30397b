using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sizes an Image to its sprite kept inside the box the image was laid out with, aspect kept;
/// used instead of SetNativeSize where sprites of any size share one slot.
/// </summary>
[RequireComponent (typeof (Image))]
public class ImageSpriteSizeSetter : MonoBehaviour
{
	public Vector2 boxSize;

	void Awake () {
		if (boxSize == Vector2.zero) {
			boxSize = GetComponent<Image> ().rectTransform.sizeDelta;
		}
	}

	public void CaculateSize () {
		Image image = GetComponent<Image> ();
		image.SetNativeSize ();
		Vector2 size = image.rectTransform.sizeDelta;
		if (size.x > 0 && size.y > 0) {
			image.rectTransform.sizeDelta = size * Mathf.Min (boxSize.x / size.x, boxSize.y / size.y);
		}
	}
}
