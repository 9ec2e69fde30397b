/*
 * Hides its object whenever the SDK reports no interstitial open; since Update stops on an
 * inactive object, it stays hidden until something reactivates it. Its click handler shows the
 * RemoveAdPanel tween.
 */
using milaTor.Widget;
using UnityEngine;

public class open_RemoveAdPanel : MonoBehaviour
{
	private void Update()
	{
		if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
		{
			base.gameObject.SetActive(false);
		}
	}

	public void onClick()
	{
		UITween.ShowTween("RemoveAdPanel", true);
	}
}
