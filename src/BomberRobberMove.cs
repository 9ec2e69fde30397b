/*
 * Spawns a bomb on a fixed countdown while the robber walks and shows that countdown above its
 * head. Update runs the inherited movement, then CheckBombTime, then FreshHeadInfo, so the display
 * reads the timer after this frame's decrease. CreateBomb sends each bomb along a three-point
 * curved path from bombCreatePivot and lets it fall freely only once the tween ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class BomberRobberMove : normalRobberMove
{
    public Transform cdPosition;
    public CriminalHeadInfo headInfoPrefab;
    public CriminalHeadInfo headInfo;

    public Transform bombCreatePivot;
    public Bomb bombPrefab;
    public float bombTimeInterval = 10;
    public float bombTimeLeft = 10;
    public float bombCreateRandormOffset = 0;
    public float bombCreateMiddlePathHeight = 2.0f;
    public float bombCreateAnimationDuration = 1.0f;
    public Ease bombCreateAnimationEase = Ease.Linear;

    protected override void Awake()
    {
        base.Awake();
        bombTimeLeft = bombTimeInterval;
    }
    public override void Update()
    {
        base.Update();
        CheckBombTime();
        FreshHeadInfo();
    }

    public void CheckBombTime()
    {
        // The timer only runs while the robber is ready and moving, so stopping pauses the
        // countdown instead of resetting it.
        if (isReadyToWalk && moveSpeed > 0)
        {
            bombTimeLeft -= Time.deltaTime;
            if (bombTimeLeft <=0)
            {
                bombTimeLeft = bombTimeInterval;
                CreateBomb();
            }
        }
    }
    [ContextMenu("CreateBomb")]
    void CreateBomb()
    {
        if(bombPrefab!=null)
        {
            var bomb = Instantiate(bombPrefab, bombCreatePivot.transform.position, bombCreatePivot.transform.rotation);
            bomb.ToggleFreezeYPosition(true);
            // The landing point keeps the pivot's height and shifts sideways by up to
            // bombCreateRandormOffset, while the midpoint is lifted; for example, pivot y=1, a
            // draw of 1.5 and height 2 give a landing at x+1.5 and an apex at x+0.75, y=3.
            var landPos = bombCreatePivot.position + Vector3.right * UnityEngine.Random.Range(-bombCreateRandormOffset, bombCreateRandormOffset);
            var middlePos = bombCreatePivot.transform.position + landPos;
            middlePos /=2;
            middlePos.y = bombCreatePivot.position.y+ bombCreateMiddlePathHeight;
            List<Vector3> path = new List<Vector3>();
            path.Add(bombCreatePivot.position);
            path.Add(middlePos);
            path.Add(landPos);
            // Y stays frozen during the tween so physics does not pull the bomb off the path, and
            // OnComplete releases it.
            bomb.transform.DOPath(path.ToArray(), bombCreateAnimationDuration, PathType.CatmullRom, PathMode.Full3D).SetEase(bombCreateAnimationEase).
                OnComplete(()=> { bomb.ToggleFreezeYPosition(false); });
        }
    }
    public void FreshHeadInfo()
    {
        if (headInfo == null && headInfoPrefab != null)
        {
            headInfo = CriminalHeadInfo.CreateCriminalHeadInfo(headInfoPrefab, cdPosition, CarParkGameRule.single.followCamera.transform);
        }
        if (headInfo == null)
        {
            return;
        }
        bool showInfo = hasChecked && isReadyToWalk && moveSpeed > 0;
        headInfo.ToggleInfo(showInfo);
        if (showInfo)
        {
            headInfo.FreshTimeInfo(bombTimeLeft);
            headInfo.FreshFlagState(bombTimeLeft>bombCreateAnimationDuration, bombTimeLeft<=bombCreateAnimationDuration);
            // The fill reaches 1 when the remaining time equals the animation duration; for
            // example, interval 10, duration 1 and 5.5 left give 1-4.5/9 = 0.5.
            headInfo.FreshFill( 1-(bombTimeLeft- bombCreateAnimationDuration)/(bombTimeInterval- bombCreateAnimationDuration), 0);
            headInfo.FreshInfoDirectionAndScale();
        }
    }
}
