/*
 * Plays the remove-ads reward popup. After itemAnimDelay seconds the panel animation starts, two
 * seconds later each reward item plays and is hidden, and the widget pops once the first item's
 * animTime has passed.
 */
using DG.Tweening;
using milaTor.Widget;
using UnityEngine;

public class RemoveAdTipW : milaTor.Widget.Widget
{
	public GetRewardAnim[] anims;

	public float itemAnimDelay = 0.5f;

	public UiAnimation uiAnimation;

	protected override void Awake()
	{
	}

	private void Start()
	{
		DOVirtual.DelayedCall(this.itemAnimDelay, new TweenCallback(this.PlayAnim), true);
	}

	private void OnDestroy()
	{
		base.DestroyWidget();
	}

	[ContextMenu("PlayAnim")]
	public void PlayAnim()
	{
		this.uiAnimation.StartPlay();
		DOVirtual.DelayedCall(2f, delegate()
		{
			for (int i = 0; i < this.anims.Length; i++)
			{
				this.anims[i].PlayAnim();
				this.anims[i].gameObject.SetActive(false);
			}
			UITween.HideTween("Congratulation", true);
			// The anims array must hold at least one entry, since the first item's animTime sets
			// the pop delay.
			DOVirtual.DelayedCall(this.anims[0].animTime, delegate()
			{
				wSingleton<WidgetManager>.Instance.Pop(true);
			}, true);
		}, true);
	}
}
