/*
 * Tip widget that runs a fixed timeline of DOTween delayed calls. After itemAnimDelay it starts
 * the UI animation, and infoShowDuration later it plays each reward animation and hides the items.
 * Then, itemAnimDuration after that, it closes itself by popping the top widget. Subclasses hook
 * in by overriding PlayItemAnim or PlayItemAnimFinish. With the defaults, the items animate at 0.5
 * + 4 = 4.5 s and the tip closes at 6.5 s.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
using DG.Tweening;

public class ItemsTipW : Widget {
	public Image[] icons;

	public UiAnimation uiAnimation;

	public GetRewardAnim[] anims;
	public GameObject[] particl;

	public float infoShowDuration = 4;
	public float itemAnimDelay = 0.5f;
	public float itemAnimDuration = 2;

	public string hideItemTweenName = "Congratulation";

	protected override void Awake() {
	}

    protected virtual void Start ()
    {
        DOVirtual.DelayedCall(itemAnimDelay, PlayAnim);
    }

    void OnDestroy() {
		base.DestroyWidget();
	}


	/// <summary>
	/// Assigns sprites by position, so icons needs at least as many entries as targetIcons.
	/// </summary>
	public void SetIcons(params Sprite[] targetIcons){
        for (int i = 0; i < targetIcons.Length; i++)
        {
            icons[i].sprite = targetIcons[i];
            icons[i].SetNativeSize();
        }
	}

    [ContextMenu("PlayAnim")]
	public void PlayAnim(){
		if (uiAnimation != null) {
			uiAnimation.StartPlay ();
		}
		DOVirtual.DelayedCall(infoShowDuration,(()=> {PlayItemAnim();}));
	
	}


	protected virtual void PlayItemAnim(){ 
		for (int i = 0; i < anims.Length; i++) {
			if (anims [i] != null) {
				anims [i].PlayAnim ();
				anims [i].gameObject.SetActive (false);

			} else {
                Debug.LogError(this.gameObject.name + " hase Null Amis At " + i, this.gameObject);
			}
		}
		for (int i = 0; i < particl.Length; i++) {
			if(particl[i] != null){
				particl [i].SetActive (false);
			}else{
                Debug.LogError(this.gameObject.name + " hase Null particl At " + i, this.gameObject);
			}
		}
		if (!string.IsNullOrEmpty (hideItemTweenName)) { 
            UITween.HideTween(hideItemTweenName);
		}
        DOVirtual.DelayedCall(itemAnimDuration,(()=>{PlayItemAnimFinish();}));
	}
    protected virtual void PlayItemAnimFinish()
    {
        CloseTip();
    }
	public void CloseTip() {
		WidgetManager.Instance.Pop (true);
	}
	
}
