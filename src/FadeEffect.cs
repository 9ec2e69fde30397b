using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// A full-screen fade to black and back: at black it calls the target's method by name (the change
/// hidden behind the fade), then clears and removes itself. Runs on unscaled time.
/// </summary>
public class FadeEffect : MonoBehaviour {
	public Image image;

	public static void DoFade(float time, GameObject target, string methodName){
		FadeEffect fade = new GameObject ("FadeEffect").AddComponent<FadeEffect> ();
		fade.image = fade.gameObject.AddComponent<Image> ();
		fade.image.color = new Color (0f, 0f, 0f, 0f);
		fade.StartCoroutine (fade.Fade (time * 0.5f, target, methodName));
	}

	IEnumerator Fade(float half, GameObject target, string methodName){
		for (float t = 0f; t < half; t += Time.unscaledDeltaTime) {
			image.color = new Color (0f, 0f, 0f, t / half);
			yield return null;
		}
		image.color = Color.black;
		if (target != null) {
			target.SendMessage (methodName, SendMessageOptions.DontRequireReceiver);
		}
		for (float t = half; t > 0f; t -= Time.unscaledDeltaTime) {
			image.color = new Color (0f, 0f, 0f, t / half);
			yield return null;
		}
		Destroy (gameObject);
	}
}
