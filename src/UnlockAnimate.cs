/*
 * Plays a short elastic pop on two or three transforms: each snaps to half its scale and tweens
 * back over 0.5 seconds. Start records the resting scales, so list must hold at least two entries,
 * and a third is used only when present.
 */
using UnityEngine;
using DG.Tweening;

public class UnlockAnimate : MonoBehaviour {

    public Transform[] list;

    Vector3 s1;
    Vector3 s2;
    Vector3 s3;

	void Start () {
        s1 = list[0].transform.localScale;
        s2 = list[1].transform.localScale;
        if (list.Length >= 3)
        {
            s3 = list[2].transform.localScale;
        }
    }

    public void shake()
    {
        // Items 1 and 2 pop on the next Invoke tick, and item 0 follows 0.1 seconds later.
        Invoke("Play2", 0);
        Invoke("Play1", 0.1f);
        if (list.Length>=3)
        {
            Invoke("Play3", 0);
        }
    }

    void Play1()
    {
        // The tween restarts from the scale recorded in Start, not the current one, so it always
        // ends at the resting size.
        list[0].transform.localScale = s1*0.5f;
        list[0].DOScale(s1, 0.5f).SetEase(Ease.OutElastic);
    }

    void Play2()
    {
        list[1].transform.localScale = s2 * 0.5f;
        list[1].DOScale(s2, 0.5f).SetEase(Ease.OutElastic);
    }

    void Play3()
    {
        list[2].transform.localScale = s3 * 0.5f;
        list[2].DOScale(s3, 0.5f).SetEase(Ease.OutElastic);
    }
}
