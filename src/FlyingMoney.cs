 /*
  * Spawns a copy of a template transform and animates it in three timed steps: it rises, flies to
  * a FinalPosition object if one exists, then fades out and destroys itself. PlayAnim starts the
  * chain, and each tween's completion calls the next step, handing the clone along through
  * _targetObj. Every tween uses SetUpdate(true), so it runs on DOTween's independent update and
  * ignores Unity's time scale.
  */
 using UnityEngine;
using DG.Tweening;


public class FlyingMoney : MonoBehaviour {
    public Transform targetText;
    private Transform _targetObj;
    public float animTime = 2;

    public float moveUpDistance = 20;
    /// <summary>
    /// These are the shares of animTime for the rise and, below, for the fade. The fly step gets
    /// what remains: with the defaults that is 2 × (1 − 0.4 − 0.1) = 1 second.
    /// </summary>
    public float moveUpTimePecent = 0.4f;

    private float disappearTimepesent = 0.1f;
    public Ease loopType = Ease.OutExpo; 

    void Start() {
    }

    [ContextMenu("PlayAnim")]
    public void PlayAnim() {
        if (targetText) {
            // The template itself is never moved. Each call animates its own clone under the same
            // parent, so repeated calls each get a separate object.
            _targetObj = Instantiate(targetText, targetText.position, targetText.rotation);
            _targetObj.gameObject.SetActive(true);
            _targetObj.parent = targetText.parent;
            _targetObj.localScale = Vector3.one;
            Transform copy = _targetObj;
            _targetObj
                .DOMoveY(_targetObj.position.y + moveUpDistance, animTime * moveUpTimePecent)
                .SetUpdate(true)
                .OnComplete(() => { _targetObj = copy; Anim2(); })
                ;
        }
    }

    public void Anim2() {
        float time = animTime * (1 - moveUpTimePecent - disappearTimepesent);
        if (FindObjectOfType<FinalPosition>() != null) {
            var tran = FindObjectOfType<FinalPosition>().transform;
            Transform copy = _targetObj;
            // Reparenting to the target keeps the clone under that object once it arrives.
            _targetObj.SetParent(tran);
            _targetObj.DOMove(tran.position, time)
                .SetUpdate(true)
                .OnComplete(() => { _targetObj = copy; Anim3(); })
                .SetEase(this.loopType)
                ;
        } else {
            // With no FinalPosition in the scene the fly step is skipped and the clone fades where
            // it rose to.
            Anim3();
        }
    }

    /// <summary>
    /// Acts on _targetObj, which each step's completion sets back to its own copy, so every copy
    /// is faded and destroyed even when PlayAnim ran again meanwhile.
    /// </summary>
    public void Anim3() {
        Transform copy = _targetObj;
        // An existing CanvasGroup is faded, or one is added first, so any clone can be faded and
        // then destroyed.
        if (_targetObj.GetComponent<CanvasGroup>())
            _targetObj.GetComponent<CanvasGroup>()
                .DOFade(0, animTime * disappearTimepesent)
                .SetUpdate(true)
                .OnComplete(() => Destroy(copy.gameObject))
                ;
        else
            _targetObj.gameObject
                .AddComponent<CanvasGroup>()
                .DOFade(0, animTime * disappearTimepesent)
                .SetUpdate(true)
                .OnComplete(() => Destroy(copy.gameObject))
                ;
    }
}
