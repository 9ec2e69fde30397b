/*
 * A robber that alternates between a normal run and a heads-back phase while the player's car is
 * within warning distance. Each Update measures a signed distance to the car, advances the phase
 * timer in CheckHeadTarget, then refreshes the head display from that same timer. During
 * heads-back it turns its head to a random target through the animator's look-at and may boost
 * once in danger distance. The criminal camera follows it while it moves in heads-back and shortly
 * before a normal run ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ExtensityMethodLibrary;

public class TurnBackRobberMove : normalRobberMove
{
    public Transform cdPosition;
    public CriminalHeadInfo headInfoPrefab;
    public CriminalHeadInfo headInfo;

    public Transform playerCar;
    public CriminalCameraTrack criminalCamera;

    public bool ignoreHeightDistance = true;

    public float warningDistance = 10.0f;
    public float dangeDisance = 30.0f;
    public float currentDistance;

    public bool hasBoostInCurrentDange = true;
    public float dangeTimeBoostDuration = 2.0f;
    public bool boostOneTimeLimit = true;

    public bool inNormalRun = true;
    public float normalRunDuration = 5.0f;
    public float headsBackDuration = 2.0f;

    public float runStateTimeLeft = -1;

    public float lookAtWeightSpeed  = 2;
    public float currentLookAtWeight ;
    public List<Transform> headTargets = new List<Transform>();
    public Transform currentHeadTarget;
    public float criminalCrameraTrackAheadTime =1.0f;
    public bool isInDangeDitance
    {
        get { return currentDistance <= dangeDisance; }
    }
    public bool isInWarningDistance
    {
        get { return currentDistance <= warningDistance; }
    }

    public void SetCriminalCamera(CriminalCameraTrack targetCriminalCamera)
    {
        criminalCamera = targetCriminalCamera;
    }
    public void TrackCriminal(Transform newTarget)
    {
        if (criminalCamera == null)
        {
            return;
        }
        // The argument is not used; this robber's own transform is passed.
        criminalCamera.TrackCriminal(transform);
    }

    public void UnTrackCriminal(Transform oldTarget)
    {
        if (criminalCamera == null)
        {
            return;
        }
        criminalCamera.UnTrackCriminal(transform);
    }
    protected override void Awake()
    {
        base.Awake();
        DetechDistance();
        InitStateTime();
    }

    public override void Update()
    {
        base.Update();
        DetechDistance();
        CheckHeadTarget();
        FreshHeadInfo();
    }

    public void DetechDistance()
    {
        if (playerCar != null && hasChecked)
        {
            var distVec = transform.position - playerCar.position;
            if (ignoreHeightDistance)
            {
                distVec.y = 0;
            }
            currentDistance = distVec.magnitude;
            // The distance is negative when the car is ahead of the robber's facing, which counts
            // as inside both the warning and danger ranges.
            if (Vector3.Angle(transform.forward, distVec)>90)
            {
                currentDistance *= -1;
            }
        }
        else
        {
            // Twice the warning distance puts the robber outside the warning range until a car is
            // set and hasChecked holds.
            currentDistance = warningDistance*2;
        }
    }
    void OnAnimatorIK()
    {
        
        if (currentHeadTarget!=null)
        {
            anim.SetLookAtPosition(currentHeadTarget.position);
            anim.SetLookAtWeight(currentLookAtWeight);
        }
    }
    public void CheckHeadTarget()
    {
        // The weight moves toward 1 only in heads-back with a target, at lookAtWeightSpeed per
        // second, and it also drives animator layer 1.
        currentLookAtWeight = Mathf.MoveTowards(currentLookAtWeight, inNormalRun?0:(currentHeadTarget!=null? 1:0), lookAtWeightSpeed* Time.deltaTime);
        anim.SetLayerWeight(1, currentLookAtWeight);
        if (isReadyToWalk)
        {
            if (isInWarningDistance)
            {
                if (moveSpeed > 0)
                {
                    // The phase timer counts down only while the robber moves.
                    runStateTimeLeft -= Time.deltaTime;
                }
                // With the default ahead time of 1, tracking starts when the normal run has 1
                // second left and lasts through heads-back.
                if ((!inNormalRun || runStateTimeLeft <= criminalCrameraTrackAheadTime)&&moveSpeed>0)
                {
                    TrackCriminal(transform);
                }
                else
                {
                    UnTrackCriminal(transform);
                }
                if (runStateTimeLeft <= 0)
                {
                    inNormalRun = !inNormalRun;
                    InitStateTime();

                }
            }
            else
            {
                // Leaving the warning range keeps resetting to a full normal run every frame.
                UnTrackCriminal(transform);
                inNormalRun = true;
                InitStateTime();
            }
        }
        else
        {
            UnTrackCriminal(transform);
        }
        if (!inNormalRun && !isBoosting && isInDangeDitance)
        {
            // With boostOneTimeLimit set, the robber boosts once per heads-back phase, and the
            // flag clears when InitStateTime starts a normal run.
            if (!hasBoostInCurrentDange || !boostOneTimeLimit)
            {
                hasBoostInCurrentDange = true;
                Boost(dangeTimeBoostDuration);
            }
        }
    }

    private void InitStateTime()
    {
        runStateTimeLeft = inNormalRun ? normalRunDuration : headsBackDuration;
        if (!inNormalRun)
        {
            if (headTargets.Count > 0)
            {
                // The modulo keeps the index within 0 to Count-1, and the animator's Left bool
                // follows whether the chosen target's name contains Left.
                currentHeadTarget = headTargets[UnityEngine.Random.Range(0, headTargets.Count * 100) % headTargets.Count];
                anim.SetBool("Left", currentHeadTarget.name.Contains("Left"));
            }
        }
        // With inNormalRun at its default of true, the call from Awake clears the initial true
        // value of hasBoostInCurrentDange.
        if (inNormalRun)
            hasBoostInCurrentDange = false;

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
        bool showInfo = hasChecked && isReadyToWalk && moveSpeed>0 ;
        headInfo.ToggleInfo(showInfo);
        if (showInfo)
        {
            headInfo.FreshTimeInfo(runStateTimeLeft);
            headInfo.FreshFlagState(isInWarningDistance, isInDangeDitance);
            if (inNormalRun)
            {
                // A normal run fills the first slot, so 5 s duration with 2 s left gives 0.6;
                // heads-back fills the second, so 2 s with 0.5 s left gives 0.75.
                headInfo.FreshFill((normalRunDuration - runStateTimeLeft) / normalRunDuration, 0);
            }
            else
            {
                headInfo.FreshFill(0, (headsBackDuration - runStateTimeLeft) / headsBackDuration);

            }
            headInfo.FreshInfoDirectionAndScale();
        }
    }
}
