using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Frame-by-frame image animation (the blinking turn arrows): shows the next frame on image every
/// frameInterval seconds, looping, while its object is active.
/// </summary>
public class FrameImageAnimation : MonoBehaviour {
	public Image image;
	public List<Sprite> frames = new List<Sprite>();
	public float frameInterval = 0.5f;
	public float nextLeftTime;//seconds left until the next frame
	public int frameIndex;

	void Update(){
		nextLeftTime -= Time.deltaTime;
		if (nextLeftTime <= 0f) {
			nextLeftTime += frameInterval;
			SetFrameIndex (frameIndex + 1);
		}
	}

	public void SetFrameIndex(int index){
		if (frames.Count == 0) {
			return;
		}
		frameIndex = index % frames.Count;
		if (image == null) {
			image = GetComponent<Image> ();
		}
		image.sprite = frames [frameIndex];
	}
}
