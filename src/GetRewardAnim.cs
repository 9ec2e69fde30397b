using UnityEngine;
using DG.Tweening;

/// <summary>
/// A "reward gained" pop: a copy of this object pops up in its place and, with a flyTarget, flies
/// to it (e.g. the coin counter). The copy lives animTime seconds in unscaled time, so callers may
/// hide this object right after PlayAnim and wait animTime before paying the reward.
/// </summary>
public class GetRewardAnim : MonoBehaviour
{
	public float animTime = 1;
	public Transform flyTarget;

	public void PlayAnim () {
		GameObject fly = Instantiate (gameObject, transform.parent);
		fly.name = name + "_Anim";
		fly.transform.position = transform.position;
		fly.transform.localScale = Vector3.zero;
		fly.SetActive (true);
		fly.transform.DOScale (transform.localScale, animTime * 0.4f).SetEase (Ease.OutElastic).SetUpdate (true);
		if (flyTarget != null) {
			fly.transform.DOMove (flyTarget.position, animTime * 0.6f).SetDelay (animTime * 0.4f).SetUpdate (true);
		}
		DOVirtual.DelayedCall (animTime, () => Destroy (fly), true);
	}
}
