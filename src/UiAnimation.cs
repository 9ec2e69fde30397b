using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Frame animation of a tip's intro: shows the sprites of spriteData on image, one every frameTime
/// seconds in unscaled time, once or looping.
/// </summary>
public class UiAnimation : MonoBehaviour
{
	public Image image;
	public UiAnimationSpriteData spriteData;
	public float frameTime = 0.05f;
	public bool loop;

	public void StartPlay () {
		gameObject.SetActive (true);
		StopAllCoroutines ();
		StartCoroutine (Play ());
	}

	IEnumerator Play () {
		if (spriteData == null || spriteData.spriteList.Count == 0) {
			yield break;
		}
		do {
			for (int i = 0; i < spriteData.spriteList.Count; i++) {
				image.sprite = spriteData.spriteList [i];
				yield return new WaitForSecondsRealtime (frameTime);
			}
		} while (loop);
	}
}
