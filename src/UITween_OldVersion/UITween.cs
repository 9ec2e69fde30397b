/*
 * Drives one show or hide animation per component with DOTween on a UI or sprite object. The
 * tweenType picks whether it moves the anchored or local position, rotates, scales, resizes
 * sizeDelta or recolours a Graphic or SpriteRenderer. Show and Hide snap to a start value unless
 * relative, then build one Tweener with the configured time, delay, loops, time-scale mode and
 * ease, and keep it in runningTween so the previous one is killed. When a tween completes,
 * TweenOver can start another group by name, so components chain through shared tweenName strings.
 * Static helpers find active UITweens by name and call Show, Hide or the instant Set methods, and
 * ChangeToNewVersion copies the settings to milaTor.Widget.UITween.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
namespace UITween_OldVersion
{
    /// <summary>
    /// Listed under this path in the Add Component menu. Depending on tweenType and isSprite, the
    /// component needs a RectTransform, Graphic or SpriteRenderer on the same GameObject.
    /// </summary>
    [AddComponentMenu("UITween_OldVersion")]
    public class UITween : MonoBehaviour
    {
        /// <summary>
        /// Selects which property Show, Hide and the Set methods touch. Each value has its own case
        /// in every switch, and ChangeToNewVersion maps it by name to the new type's enum.
        /// </summary>
        public enum UITweenType
        {
            /// <summary>
            /// Moves RectTransform.anchoredPosition3D, or transform.localPosition when
            /// isTransfromPosition is set.
            /// </summary>
            uiPosition,
            /// <summary>
            /// Animates transform.localScale with the Vector3 scale fields.
            /// </summary>
            uiScale,
            /// <summary>
            /// Animates transform.localEulerAngles through DOLocalRotate with the angle fields.
            /// </summary>
            uiRotate,
            /// <summary>
            /// Animates RectTransform.sizeDelta with the Vector2 size fields, not the scale.
            /// </summary>
            uiRectTransfrom,
            /// <summary>
            /// Animates the color of the Graphic, or of the SpriteRenderer when isSprite is set.
            /// </summary>
            uiColor,
        };

        public static bool ShowDebug = true;

        //UI Tween类型
        public UITweenType tweenType;
        //UI Tween名字
        public string tweenName;
        //UI 显示时间
        public float showTime = 0.5f;
        //UI 隐藏时间
        public float hideTime = 0.5f;
        //UI 显示延迟
        public float showDelayTime;
        //UI 隐藏延迟
        public float hideDelayTime;
        //显示曲线
        public Ease showEase = Ease.Linear;
        //使用自定义显示曲线
        public bool useShowAnmation;
        //使用自定义隐藏曲线
        public bool useHideAnmation;
        /// <summary>
        /// Replaces showEase when useShowAnmation is true; Show applies it to the tweener after the
        /// switch.
        /// </summary>
        public AnimationCurve showAnimationCurve = new AnimationCurve();
        //隐藏曲线
        public AnimationCurve hideAnimationgCurve = new AnimationCurve();
        //隐藏曲线
        public Ease hideEase = Ease.Linear;
        //忽略时间缩放
        public bool ignoreTimeScale = true;
        //显示循环次数
        public int showLoopTime = 1;
        //显示循环类型
        public LoopType showLoopType;
        //隐藏循环次数
        public int hideLoopTime = 1;
        //隐藏循环类型
        public LoopType hideLoopType;
        //自动播放显示
        public bool autoPlay;
        //指定ID播放
        public bool autoPlayThisID;
        //是否正在渐变
        public bool isTweening;
        //使用相对值
        public bool isRelated;
        //Transfrom Position
        public bool isTransfromPosition;
        //Sprite
        public bool isSprite;
        //是否显示
        public bool isShow;
        //是否隐藏
        public bool isHide;
        //使用渐变结束调用自动播放
        public bool useTweenOverCall;
        //显示渐变结束调用自动播放
        public string ShowOverNextIDToPlayer = string.Empty;
        //隐藏渐变结束调用自动播放
        public string HideOverNextIDToPlayer = string.Empty;
        //显示自动播放延迟
        public float ShowOverNextIDToPlayerDelay;
        //隐藏自动播放延迟
        public float HideOverNextIDToPlayerDelay;
        //显示渐变结束调用自动播放完后是否调用显示当前ID
        public bool showOverIsUseShow = true;
        //隐藏渐变结束调用自动播放完后是否调用隐藏当前ID
        public bool HideOverIsUseShow = true;
        #region Position
        //起始位置
        public Vector3 showStartPosition;
        //目标位置
        public Vector3 showTargetPosition;
        //隐藏移动位置
        public Vector3 hidePosition;
        #endregion

        #region Rotate
        //起始角度
        public Vector3 showStartAngle;
        //目标角度
        public Vector3 showTargetAngle;
        //隐藏角度
        public Vector3 hideAngle;
        #endregion

        #region Scale
        //起始大小
        public Vector3 showStartScale;
        //目标大小
        public Vector3 showTargetScale;
        //隐藏大小
        public Vector3 hideScale;
        #endregion

        #region RectTransform
        //起始大小
        public Vector2 showStartSize;
        //目标大小
        public Vector2 showTargetSize;
        //隐藏大小
        public Vector2 hideSize;
        #endregion

        #region Color
        //起始颜色
        public Color showStartColor;
        //目标颜色
        public Color showTargetColor;
        //隐藏颜色
        public Color hideColor;
        #endregion

        //Play In Editor
        public UITween saveInPlay;

        /// <summary>
        /// Filled by Awake and refilled on demand by GetRectTrandform, so methods called before
        /// Awake still find it. It stays null on objects without a RectTransform.
        /// </summary>
        private RectTransform rectTransform;
        /// <summary>
        /// Cached lazily by GetImage. Graphic covers Image, Text and other UI graphics, so the
        /// uiColor case works on any of them when isSprite is false.
        /// </summary>
        private Graphic image;
        /// <summary>
        /// The show or hide tween last started, killed when the next one starts so only one drives
        /// the property and completes.
        /// </summary>
        private Tweener runningTween;
        /// <summary>
        /// Resets isTweening, a public serialized field that could have been stored as true, so
        /// GetIsTweening starts from false. It also caches the RectTransform for the position and
        /// size cases.
        /// </summary>
        void Awake()
        {
            isTweening = false;
            rectTransform = GetComponent<RectTransform>();
        }
        void Start()
        {
            // With both autoPlay and autoPlayThisID set, Show runs twice on this component,
            // because ShowTween by name finds it too while it is active. The second call kills the
            // first tween through runningTween.
            if (autoPlay)
            {
                Show();
            }
            if (autoPlayThisID)
            {
                // Plays every active UITween sharing this tweenName, not only this one. Nothing
                // happens when tweenName is null or empty.
                ShowTween(tweenName);
            }
        }
        /// <summary>
        /// 获取UI
        /// </summary>
        public RectTransform GetRectTrandform()
        {
            // The lazy lookup lets callers reach the RectTransform even before Awake has run.
            if (rectTransform == null)
            {
                rectTransform = GetComponent<RectTransform>();
            }
            return rectTransform;
        }
        /// <summary>
        /// 获取image
        /// </summary>
        public Graphic GetImage()
        {
            // Looked up on first use and kept, like the RectTransform cache.
            if (image == null)
            {
                image = GetComponent<Graphic>();
            }
            return image;
        }
        /// <summary>
        /// 获取精灵
        /// </summary>
        public SpriteRenderer GetSpriteRender()
        {
            // Not cached, so every call does a fresh GetComponent. It returns null when the object
            // has no SpriteRenderer.
            return GetComponent<SpriteRenderer>();
        }
        /// <summary>
        /// 显示当前所有该名字的动画
        /// </summary>
        public void ShowAllThisName()
        {
            // Checks only this component's isShow. Once past it, ShowTween(string) shows every
            // active component with the same name, whatever their own state.
            if (!isShow)
                ShowTween(tweenName);
        }
        /// <summary>
        /// 隐藏当前该名字的动画
        /// </summary>
        public void HideAllThisName()
        {
            // Gated on this component's isHide only; every same-named active component is then
            // hidden.
            if (!isHide)
                HideTween(tweenName);
        }
        /// <summary>
        /// 显示
        /// </summary>
        public void Show()
        {
            // Set before the tween is built so that TweenOver, when this tween completes, takes
            // the show branch. Hide flips both flags the other way.
            isShow = true;
            isHide = false;

            // Fires YILIUIShow on every script of this GameObject after the same delay the tween
            // uses, so receivers hear it when the animation starts. DontRequireReceiver means no
            // error when no script has that method.
            DOVirtual.DelayedCall(showDelayTime, () => { SendMessage("YILIUIShow", SendMessageOptions.DontRequireReceiver); }, ignoreTimeScale);
            // Stays null only if tweenType matches none of the five cases. Then no ease is set,
            // and runningTween becomes null after the old tween is killed.
            Tweener t = null;
            switch (tweenType)
            {
                #region Position
                case UITweenType.uiPosition:
                    if (!isTransfromPosition)
                    {
                        // In absolute mode the start value is applied at once, even while the
                        // tween waits out showDelayTime, so the object sits at showStartPosition
                        // during the delay. In relative mode nothing is snapped, and SetRelative
                        // makes showTargetPosition an offset: from (100,0,0), a target of (50,0,0)
                        // ends at (150,0,0).
                        if (!isRelated)
                            GetRectTrandform().anchoredPosition3D = showStartPosition;
                        // SetLoops with showLoopTime 1 plays once. With DOTween's -1 it loops
                        // forever, so OnComplete never fires and isTweening stays true until a Set
                        // method clears it.
                        t = GetRectTrandform().DOAnchorPos3D(showTargetPosition, showTime).SetDelay(showDelayTime).SetLoops(showLoopTime, showLoopType).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);

                        isTweening = true;
                    }
                    else
                    {
                        // The plain Transform path uses localPosition, measured from the parent
                        // rather than from the RectTransform anchors, which also suits non-UI
                        // objects.
                        if (!isRelated)
                            transform.localPosition = showStartPosition;
                        t = transform.DOLocalMove(showTargetPosition, showTime).SetDelay(showDelayTime).SetLoops(showLoopTime, showLoopType).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;
                #endregion

                #region Rotate
                case UITweenType.uiRotate:
                    // Same absolute-only start snap as the position case. DOLocalRotate's default
                    // mode takes the shortest path, so a target 270 degrees away may turn -90
                    // instead.
                    if (!isRelated)
                        transform.localEulerAngles = showStartAngle;
                    t = transform.DOLocalRotate(showTargetAngle, showTime).SetLoops(showLoopTime, showLoopType).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;
                #endregion

                #region Scale
                case UITweenType.uiScale:
                    if (!isRelated)
                        transform.localScale = showStartScale;
                    // The order of the Set calls differs between cases. Each only configures the
                    // tweener before it starts on the next update.
                    t = transform.DOScale(showTargetScale, showTime).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetLoops(showLoopTime, showLoopType).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;
                #endregion

                #region RectTransform
                case UITweenType.uiRectTransfrom:
                    // In relative mode showTargetSize is added to the current sizeDelta: (200,100)
                    // plus (50,0) ends at (250,100).
                    if (!isRelated)
                        GetRectTrandform().sizeDelta = showStartSize;
                    t = GetRectTrandform().DOSizeDelta(showTargetSize, showTime).SetLoops(showLoopTime, showLoopType).SetDelay(showDelayTime).SetRelative(isRelated).SetUpdate(ignoreTimeScale).OnComplete(TweenOver);

                    isTweening = true;
                    break;
                #endregion

                #region Color
                case UITweenType.uiColor:
                    // isSprite picks SpriteRenderer over Graphic, so the flag has to match the
                    // component the object carries.
                    if (!isSprite)
                    {
                        if (!isRelated)
                            GetImage().color = showStartColor;
                        // Relative colour adds showTargetColor to the current colour channel by
                        // channel: alpha 0.5 plus 0.5 gives 1.
                        t = GetImage().DOColor(showTargetColor, showTime).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetLoops(showLoopTime, showLoopType).SetRelative(isRelated).OnComplete(TweenOver);

                        isTweening = true;
                    }
                    else
                    {
                        if (!isRelated)
                            GetSpriteRender().color = showStartColor;
                        t = GetSpriteRender().DOColor(showTargetColor, showTime).SetDelay(showDelayTime).SetUpdate(ignoreTimeScale).SetLoops(showLoopTime, showLoopType).SetRelative(isRelated).OnComplete(TweenOver);

                        isTweening = true;
                    }
                    break;
                    #endregion
            }
            // The ease is applied after the switch so all cases share one choice: the custom curve
            // when useShowAnmation is set, otherwise showEase. The tween has not started yet, so
            // setting it here still takes effect.
            if (t != null)
            {
                if (useShowAnmation)
                    t.SetEase(showAnimationCurve);
                else
                    t.SetEase(showEase);
            }
            // The previous tween is killed without completing, so its OnComplete, and with it
            // TweenOver and any chained IDs, does not fire. Only the new tween reports completion.
            // The kill still happens before the next update, so the old tween never writes over
            // the snapped start value again.
            if (runningTween != null)
                runningTween.Kill();
            runningTween = t;
        }
        /// <summary>
        /// Mirrors Show with the hide fields. In absolute mode it snaps to the show target, not the
        /// current value, then tweens to the hide value. Example: uiScale with showTargetScale
        /// (1,1,1), hideScale (0,0,0), hideDelayTime 0.2 and hideTime 0.5 jumps to scale 1 at once
        /// and shrinks to 0 between 0.2 s and 0.7 s.
        /// </summary>
        public void Hide()
        {
            isShow = false;
            isHide = true;

            // Announces YILIUIHide after hideDelayTime, in step with the start of the hide tween.
            DOVirtual.DelayedCall(hideDelayTime, () => { SendMessage("YILIUIHide", SendMessageOptions.DontRequireReceiver); }, ignoreTimeScale);

            Tweener t = null;
            switch (tweenType)
            {
                #region Position
                case UITweenType.uiPosition:
                    if (!isTransfromPosition)
                    {
                        if (!isRelated)
                            GetRectTrandform().anchoredPosition3D = showTargetPosition;
                        t = GetRectTrandform().DOAnchorPos3D(hidePosition, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    else
                    {
                        if (!isRelated)
                            transform.localPosition = showTargetPosition;
                        t = transform.DOLocalMove(hidePosition, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;
                #endregion

                #region Rotate
                // Rotation hides from showTargetAngle to hideAngle, with the same relative rule as
                // Show.
                case UITweenType.uiRotate:
                    if (!isRelated)
                        transform.localEulerAngles = showTargetAngle;
                    t = transform.DOLocalRotate(hideAngle, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;
                #endregion

                #region Scale
                case UITweenType.uiScale:
                    if (!isRelated)
                        transform.localScale = showTargetScale;
                    t = transform.DOScale(hideScale, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                    isTweening = true;
                    break;
                #endregion

                #region RectTransform
                // Size hides from showTargetSize to hideSize.
                case UITweenType.uiRectTransfrom:
                    if (!isRelated)
                        GetRectTrandform().sizeDelta = showTargetSize;
                    t = GetRectTrandform().DOSizeDelta(hideSize, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetRelative(isRelated).SetUpdate(ignoreTimeScale).OnComplete(TweenOver);
                    isTweening = true;
                    break;
                #endregion

                #region Color
                // Colour hides from showTargetColor to hideColor on whichever renderer isSprite
                // selects.
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        if (!isRelated)
                            GetImage().color = showTargetColor;
                        t = GetImage().DOColor(hideColor, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    else
                    {
                        if (!isRelated)
                            GetSpriteRender().color = showTargetColor;
                        t = GetSpriteRender().DOColor(hideColor, hideTime).SetLoops(hideLoopTime, hideLoopType).SetDelay(hideDelayTime).SetUpdate(ignoreTimeScale).SetRelative(isRelated).OnComplete(TweenOver);
                        isTweening = true;
                    }
                    break;
                    #endregion
            }
            // Uses hideAnimationgCurve when useHideAnmation is set, otherwise hideEase. The hide
            // tween then replaces any running show tween through runningTween.
            if (t != null)
            {
                if (useHideAnmation)
                    t.SetEase(hideAnimationgCurve);
                else
                    t.SetEase(hideEase);
            }
            if (runningTween != null)
                runningTween.Kill();
            runningTween = t;
        }
        /// <summary>
        /// 设置起始状态
        /// </summary>
        public void SetShow()
        {
            // Jumps straight to the start values with no animation and leaves isShow and isHide as
            // they were, unlike SetTarget and SetHide. Each case kills the tweens on the object it
            // animates with complete false, so OnComplete does not run; that is why isTweening is
            // cleared here by hand.
            switch (tweenType)
            {
                #region Position
                case UITweenType.uiPosition:
                    transform.DOKill(false);
                    if (!isTransfromPosition)
                        GetRectTrandform().anchoredPosition3D = showStartPosition;
                    else
                        transform.localPosition = showStartPosition;
                    isTweening = false;
                    break;
                #endregion

                #region Rotate
                case UITweenType.uiRotate:
                    // transform.DOKill removes every tween on this transform, including ones
                    // started by another UITween of a different type on the same GameObject, such
                    // as its scale tween.
                    transform.DOKill(false);
                    transform.localEulerAngles = showStartAngle;
                    isTweening = false;
                    break;
                #endregion

                #region Scale
                case UITweenType.uiScale:
                    transform.DOKill(false);
                    transform.localScale = showStartScale;
                    isTweening = false;
                    break;
                #endregion

                #region RectTransform
                case UITweenType.uiRectTransfrom:
                    // Size tweens target the RectTransform, so they are killed through that
                    // object.
                    DOTween.Kill(GetRectTrandform(), false);
                    GetRectTrandform().sizeDelta = showStartSize;
                    isTweening = false;
                    break;
                #endregion

                #region Color
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        // Colour tweens target the Graphic or SpriteRenderer, not the transform,
                        // so they are killed through that component.
                        DOTween.Kill(GetImage(), false);
                        GetImage().color = showStartColor;
                        isTweening = false;
                    }
                    else
                    {
                        DOTween.Kill(GetSpriteRender(), false);
                        GetSpriteRender().color = showStartColor;
                        isTweening = false;
                    }
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Puts the object at its shown end state at once and marks it shown, so a later
        /// ShowAllThisName on it does nothing.
        /// </summary>
        public void SetTarget()
        {
            isShow = true;
            isHide = false;
            switch (tweenType)
            {
                #region Position
                case UITweenType.uiPosition:
                    // The move tween is made on the transform (a RectTransform on UI objects), so it
                    // is killed by that target, before Awake too.
                    transform.DOKill(false);
                    if (!isTransfromPosition)
                        GetRectTrandform().anchoredPosition3D = showTargetPosition;
                    else
                        transform.localPosition = showTargetPosition;
                    isTweening = false;
                    break;
                #endregion

                #region Rotate
                case UITweenType.uiRotate:
                    // Kills rotation and any other tweens on the transform before setting the
                    // target angle.
                    transform.DOKill(false);
                    transform.localEulerAngles = showTargetAngle;
                    isTweening = false;
                    break;
                #endregion

                #region Scale
                case UITweenType.uiScale:
                    transform.DOKill(false);
                    transform.localScale = showTargetScale;
                    isTweening = false;
                    break;
                #endregion

                #region RectTransform
                case UITweenType.uiRectTransfrom:
                    // Stops a running size tween so it cannot overwrite the target size on its
                    // next update.
                    DOTween.Kill(GetRectTrandform(), false);
                    GetRectTrandform().sizeDelta = showTargetSize;
                    isTweening = false;
                    break;
                #endregion

                #region Color
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        DOTween.Kill(GetImage(), false);
                        GetImage().color = showTargetColor;
                        isTweening = false;
                    }
                    else
                    {
                        DOTween.Kill(GetSpriteRender(), false);
                        GetSpriteRender().color = showTargetColor;
                        isTweening = false;
                    }
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Puts the object at its hidden state at once and marks it hidden, so HideAllThisName
        /// skips it afterwards while ShowAllThisName still plays it.
        /// </summary>
        public void SetHide()
        {
            isShow = false;
            isHide = true;
            switch (tweenType)
            {
                #region Position
                case UITweenType.uiPosition:
                    // The move tween is made on the transform (a RectTransform on UI objects), so it
                    // is killed by that target, before Awake too.
                    transform.DOKill(false);
                    if (!isTransfromPosition)
                        GetRectTrandform().anchoredPosition3D = hidePosition;
                    else
                        transform.localPosition = hidePosition;
                    isTweening = false;
                    break;
                #endregion

                #region Rotate
                case UITweenType.uiRotate:
                    transform.DOKill(false);
                    transform.localEulerAngles = hideAngle;
                    isTweening = false;
                    break;
                #endregion

                #region Scale
                case UITweenType.uiScale:
                    transform.DOKill(false);
                    transform.localScale = hideScale;
                    isTweening = false;
                    break;
                #endregion

                #region RectTransform
                case UITweenType.uiRectTransfrom:
                    // Stops a running size tween so the hidden size holds.
                    DOTween.Kill(GetRectTrandform(), false);
                    GetRectTrandform().sizeDelta = hideSize;
                    isTweening = false;
                    break;
                #endregion

                #region Color
                case UITweenType.uiColor:
                    if (!isSprite)
                    {
                        // Kills only tweens on this Graphic before the hide colour is written.
                        DOTween.Kill(GetImage(), false);
                        GetImage().color = hideColor;
                        isTweening = false;
                    }
                    else
                    {
                        DOTween.Kill(GetSpriteRender(), false);
                        GetSpriteRender().color = hideColor;
                        isTweening = false;
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// 显示UI根据名字
        /// </summary>
        public void ShowUIByName()
        {
            // Same as ShowTween(tweenName), callable without arguments.
            ShowTween(tweenName);
        }
        /// <summary>
        /// 隐藏UI根据名字
        /// </summary>
        public void HideUIByName()
        {
            // Same as HideTween(tweenName), callable without arguments.
            HideTween(tweenName);
        }

        /// <summary>
        /// Completion callback for every tween that Show and Hide build. It clears isTweening,
        /// then, if useTweenOverCall is set, starts the next group named by ShowOverNextIDToPlayer
        /// or HideOverNextIDToPlayer, depending on whether Show or Hide ran last.
        /// </summary>
        private void TweenOver()
        {
            isTweening = false;
            // isShow and isHide are written together by Show, Hide, SetTarget and SetHide; the
            // branch is chosen before the show chain runs, so at most one fires for a completion.
            if (useTweenOverCall)
            {
                if (isShow)
                {
                    // An empty ID ends the chain. A null ID passes this test, but ShowTween and
                    // HideTween return at once on null.
                    if (ShowOverNextIDToPlayer != string.Empty)
                    {
                        // A non-zero delay waits through DOVirtual in the same time-scale mode as
                        // the tween. Zero starts the next group inside this completion callback.
                        if (ShowOverNextIDToPlayerDelay != 0)
                            DOVirtual.DelayedCall(ShowOverNextIDToPlayerDelay, ShowOverPlayNextTween, ignoreTimeScale);
                        else
                            ShowOverPlayNextTween();
                    }
                }
                else if (isHide)
                {
                    if (HideOverNextIDToPlayer != string.Empty)
                    {
                        if (HideOverNextIDToPlayerDelay != 0)
                            DOVirtual.DelayedCall(HideOverNextIDToPlayerDelay, HideOverPlayNextTween, ignoreTimeScale);
                        else
                            HideOverPlayNextTween();
                    }
                }
            }
        }

        private void ShowOverPlayNextTween()
        {
            // showOverIsUseShow chooses whether the next group is shown or hidden. If the ID
            // equals this component's own tweenName, this component plays again and completes
            // again, so the chain keeps repeating.
            if (showOverIsUseShow)
                ShowTween(ShowOverNextIDToPlayer);
            else
                HideTween(ShowOverNextIDToPlayer);
        }
        private void HideOverPlayNextTween()
        {
            // Same choice for the chain after a hide, driven by HideOverIsUseShow.
            if (HideOverIsUseShow)
                ShowTween(HideOverNextIDToPlayer);
            else
                HideTween(HideOverNextIDToPlayer);
        }

        //---Static Function
        public static void ShowTween(string tweenId)
        {
            // Null or empty IDs are ignored, so unnamed components cannot be played by name.
            // FindObjectsOfType scans the loaded scenes on each call and does not return inactive
            // GameObjects, so hidden objects are not reached and the cost grows with the scene.
            if (string.IsNullOrEmpty(tweenId)) return;
            var list = FindObjectsOfType<UITween>();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].tweenName == tweenId)
                {
                    list[i].Show();
                }
            }
        }

        public static void ShowTween(params UITween[] list)
        {
            // Forwards with IgnorePreState true, so each listed component is shown even if already
            // shown.
            ShowTween(true, list);
        }
        public static void ShowTween(bool IgnorePreState, UITween[] list)
        {
            for (int i = 0; i < list.Length; i++)
            {
                // With IgnorePreState false, components already marked shown are skipped. A null
                // list or null element throws.
                if (!list[i].isShow || IgnorePreState)
                    list[i].Show();
            }
        }


        public static void HideTween(string tweenId)
        {
            // Same name lookup as ShowTween(string), calling Hide on every match.
            if (string.IsNullOrEmpty(tweenId)) return;
            var list = FindObjectsOfType<UITween>();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].tweenName == tweenId)
                {
                    list[i].Hide();
                }
            }
        }

        public static void HideTween(params UITween[] list)
        {
            // Forwards with IgnorePreState true, so every listed component is hidden again.
            HideTween(true, list);
        }
        /// <summary>
        /// This overload also takes params, so HideTween(false, a, b) compiles, while the matching
        /// ShowTween overload needs an explicit array.
        /// </summary>
        public static void HideTween(bool IgnorePreState, params UITween[] list)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (!list[i].isHide || IgnorePreState)
                    list[i].Hide();
            }
        }


        /// <summary>
        /// Returns true as soon as any active component with this name is mid-tween. Unlike the
        /// other lookups it does not reject empty IDs, so an empty string matches components whose
        /// tweenName is empty.
        /// </summary>
        public static bool GetIsTweening(string tweenId)
        {
            var list = FindObjectsOfType<UITween>();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].tweenName == tweenId)
                {
                    if (list[i].isTweening)
                        return true;
                }
            }
            return false;
        }

        public static void SetTweenShow(string tweenId)
        {
            // Snaps every active component with this name to its start values without animating.
            if (string.IsNullOrEmpty(tweenId)) return;
            var list = FindObjectsOfType<UITween>();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].tweenName == tweenId)
                {
                    list[i].SetShow();
                }
            }
        }

        /// <summary>
        /// The array overloads skip the scene search and check no state; they act on every element
        /// given.
        /// </summary>
        public static void SetTweenShow(params UITween[] list)
        {
            for (int i = 0; i < list.Length; i++)
            {
                list[i].SetShow();
            }
        }

        public static void SetTweenTarget(string tweenId)
        {
            // Snaps every active component with this name to its shown state.
            if (string.IsNullOrEmpty(tweenId)) return;
            var list = FindObjectsOfType<UITween>();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].tweenName == tweenId)
                {
                    list[i].SetTarget();
                }
            }
        }

        public static void SetTweenTarget(params UITween[] list)
        {
            for (int i = 0; i < list.Length; i++)
            {
                list[i].SetTarget();
            }
        }

        public static void SetTweenHide(string tweenId)
        {
            // Snaps every active component with this name to its hidden state.
            if (string.IsNullOrEmpty(tweenId)) return;
            var list = FindObjectsOfType<UITween>();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].tweenName == tweenId)
                {
                    list[i].SetHide();
                }
            }
        }

        public static void SetTweenHide(params UITween[] list)
        {
            for (int i = 0; i < list.Length; i++)
            {
                list[i].SetHide();
            }
        }

        /// <summary>
        /// Keeps the migrated component so repeated ChangeToNewVersion runs update it.
        /// HideInInspector only hides it; as a public field it is still serialized.
        /// </summary>
        [HideInInspector]
        public milaTor.Widget.UITween newVersionTween;

        /// <summary>
        /// 拷贝数据到新版本组件
        /// </summary>
        [ContextMenu("ChangeToNewVersion")]
        public void ChangeToNewVersion()
        {
            // Unity's overloaded null test is also true for a destroyed component, so removing the
            // new component makes the next run add a fresh one.
            if(newVersionTween == null)
                newVersionTween = gameObject.AddComponent<milaTor.Widget.UITween>();
            // The enums are mapped case by case by member name, not by cast, so their numeric
            // order need not agree. An unmatched value leaves the new component's type as it was.
            switch (tweenType)
            {
                case UITweenType.uiPosition:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiPosition;
                    break;
                case UITweenType.uiScale:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiScale;
                    break;
                case UITweenType.uiRotate:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiRotate;
                    break;
                case UITweenType.uiRectTransfrom:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiRectTransfrom;
                    break;
                case UITweenType.uiColor:
                    newVersionTween.tweenType = milaTor.Widget.UITween.UITweenType.uiColor;
                    break;
                default:
                    break;
            }
            // Copies the settings and the current runtime flags isTweening, isShow and isHide. The
            // cached component references and runningTween are not carried over.
            newVersionTween.tweenName = tweenName;
            newVersionTween.showTime = showTime;
            newVersionTween.hideTime = hideTime;
            newVersionTween.showDelayTime = showDelayTime;
            newVersionTween.hideDelayTime = hideDelayTime;
            newVersionTween.showEase = showEase;
            newVersionTween.useShowAnmation = useShowAnmation;
            newVersionTween.useHideAnmation = useHideAnmation;
            newVersionTween.showAnimationCurve = showAnimationCurve;
            newVersionTween.hideAnimationgCurve = hideAnimationgCurve;
            newVersionTween.hideEase = hideEase;
            newVersionTween.ignoreTimeScale = ignoreTimeScale;
            newVersionTween.showLoopTime = showLoopTime;
            newVersionTween.showLoopType = showLoopType;
            newVersionTween.hideLoopTime = hideLoopTime;
            newVersionTween.hideLoopType = hideLoopType;
            newVersionTween.autoPlay = autoPlay;
            newVersionTween.autoPlayThisID = autoPlayThisID;
            newVersionTween.isTweening = isTweening;
            newVersionTween.isRelated = isRelated;
            newVersionTween.isTransfromPosition = isTransfromPosition;
            newVersionTween.isSprite = isSprite;
            newVersionTween.isShow = isShow;
            newVersionTween.isHide = isHide;
            newVersionTween.useTweenOverCall = useTweenOverCall;
            newVersionTween.ShowOverNextIDToPlayer = ShowOverNextIDToPlayer;
            newVersionTween.HideOverNextIDToPlayer = HideOverNextIDToPlayer;
            newVersionTween.ShowOverNextIDToPlayerDelay = ShowOverNextIDToPlayerDelay;
            newVersionTween.HideOverNextIDToPlayerDelay = HideOverNextIDToPlayerDelay;
            newVersionTween.showOverIsUseShow = showOverIsUseShow;
            newVersionTween.HideOverIsUseShow = HideOverIsUseShow;
            newVersionTween.showStartPosition = showStartPosition;
            newVersionTween.showTargetPosition = showTargetPosition;
            newVersionTween.hidePosition = hidePosition;
            newVersionTween.showStartAngle = showStartAngle;
            newVersionTween.showTargetAngle = showTargetAngle;
            newVersionTween.hideAngle = hideAngle;
            newVersionTween.showStartScale = showStartScale;
            newVersionTween.showTargetScale = showTargetScale;
            newVersionTween.hideScale = hideScale;
            newVersionTween.showStartSize = showStartSize;
            newVersionTween.showTargetSize = showTargetSize;
            newVersionTween.hideSize = hideSize;
            newVersionTween.showStartColor = showStartColor;
            newVersionTween.showTargetColor = showTargetColor;
            newVersionTween.hideColor = hideColor;
        }
    }
}
