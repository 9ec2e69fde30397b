/*
 * Drives one thief. While walking, WalkToTarget moves a CharacterController toward the current
 * road point, faster while boosted. After OnCrash, Update pulls the thief toward targetPosition
 * until CheckTarget ends the flight. CheckTarget then tips over the owning NpcCar and brings on
 * the next motorbike or the mission park points. Entering the "ThiefCheck" trigger counts as an
 * escape: it updates CarParkGameRule's counters and, once no thieves remain, starts the ending.
 * Editor menu actions copy settings from another instance on the same object and turn RoadPoints
 * into a CurvySpline.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;

public class normalRobberMove : MonoBehaviour {

    [SerializeField]
    MiniMapPoint _mapPoint;

    /// <summary>
    /// Looked up lazily on this object; a value set through the setter is used instead.
    /// </summary>
    public MiniMapPoint mapPoint {
        get {
            if (_mapPoint == null) {
                _mapPoint = gameObject.GetComponent<MiniMapPoint>();
            }
            return _mapPoint;
        }
        set {
            _mapPoint = value;
        }
    }

    NpcCar _npc;
    public NpcCar npc {
        get {
            if (_npc == null) {
                // Searches this object and its ancestors, so the thief can sit under its NpcCar.
                _npc = gameObject.GetComponentInParent<NpcCar>();
            }
            return _npc;
        }
    }

    /// <summary>
    /// Only switches between pause and run. Any other NpcCar state is left untouched.
    /// </summary>
    public void ToggleNpcRunState(bool run) {

        if (npc != null) {

            if (run && npc.state == NpcCar.NpcCarState.pause) {
                npc.state = NpcCar.NpcCarState.run;
            }
            else if (!run && npc.state == NpcCar.NpcCarState.run) {
                npc.state = NpcCar.NpcCarState.pause;
            }
        }
    }

    public void FreshNpcState() {
        ToggleNpcRunState(isReadyToWalk);
    }

    public List<Transform> RoadPoints = new List<Transform>();
    public int RoadPointsIndex = 0;
    public float moveSpeed = 1f;
    public float oldSpeed = 1f;

    public bool isReadyToWalk = false;
    public bool isReadyToFly = false;

    public Vector3 targetPoint;
    public float force = 5f;

    /// <summary>
    /// Only read and written here when copied by PasteComponent.
    /// </summary>
    public string ParkCompleteSendMessge = "MissionComplete";

    public SimplePeopleSetter simplePeopleSetter;

    public CharacterController cc;
    public Animator anim;
    public Transform targetPosition;
    public string TargetName;
    public float speedPlus = 10;
    public float timer;

    public float boostTime = 2;
    public bool isBoosting = false;
    public float flyTime = 0.15f;

    public bool hasChecked = false;

    public GameObject effect;

    void Reset()
    {
        GetDataFromOther();
    }

    protected virtual void Awake()
    {
        if (effect)
        {
            effect.SetActive(false);
        }
    }

    // Use this for initialization
    protected virtual void Start () {

        TargetName = targetPosition.gameObject.name;
        oldSpeed = moveSpeed;
        if (cc == null)
        {
            cc = GetComponent<CharacterController>();
        }
        if (anim == null)
        {
            anim = GetComponent<Animator>();
        }
    }

    private bool hasMissCatch = false;
    public virtual void Update()
    {
        if (isReadyToFly)
        {
            // Closes 20% of the remaining gap each frame, so the rate depends on frame rate: 10
            // units becomes 8, then 6.4.
            transform.position = Vector3.Lerp(transform.position, targetPosition.position, 0.2f);
        }

        // Hides the map marker while stopped or flying, but ToggleMapPoint overrides this while
        // thieves remain.
        ToggleMapPoint( moveSpeed > 0f && !isReadyToFly );
    }
    public void WalkToTarget()
    {
        if (RoadPointsIndex < RoadPoints.Count)
        {
            // The target keeps this object's own height, so LookAt only turns the thief about the
            // vertical axis.
            targetPoint = new Vector3(RoadPoints[RoadPointsIndex].position.x, transform.position.y, RoadPoints[RoadPointsIndex].position.z);
            transform.LookAt(targetPoint);
            if (isBoosting)
            {
                if(effect != null)
                {
                    effect.SetActive(true);
                }
                // SimpleMove takes a speed in units per second and applies gravity itself.
                cc.SimpleMove(transform.forward * (moveSpeed + speedPlus));
            }
            else
            {
                if (effect)
                {
                    effect.SetActive(false);
                }
                cc.SimpleMove(transform.forward * moveSpeed);
            }
        }
        else
        {
            Debug.Log("The thief is already in the end point", gameObject);
        }
    }

    public void OnCrash()
    {
        MasterAudio.PlaySound("cashaudio");
        DOVirtual.DelayedCall(0.2f, new TweenCallback(() => {
            MasterAudio.PlaySound("hanjiao");
        }));
        isReadyToWalk = false;
        FreshNpcState();
        // Detaching keeps the target fixed in the world while Update pulls the thief toward it.
        targetPosition.parent = null;
        isReadyToFly = true;
        // Ends the flight 0.1 seconds after the crash.
        Invoke("CheckTarget", 0.1f);
    }

    private void OnTriggerEnter(Collider other)
    {
        // hasMissCatch lets each thief count as escaped only once.
        if (other.gameObject.name == "ThiefCheck" && !hasMissCatch)
        {
            hasMissCatch = true;
            // A count of 1 before the decrement means this is the last thief.
            if (CarParkGameRule.single.ThiefNum == 1)
            {
                milaTor.Widget.UITween.ShowTween("colormask", true);
            }
            CarParkGameRule.single.ThiefNum--;
            CarParkGameRule.single.ThiefMiss++;
            // Shows BestStar1 to BestStar3 for the first three misses; the second miss shows
            // "BestStar2".
            if (CarParkGameRule.single.ThiefMiss <= 3) {
                milaTor.Widget.UITween.ShowTween("BestStar" + CarParkGameRule.single.ThiefMiss, true);
            }
            
           
            if(npc != null)
            {
                npc.speed = 1;
                npc.nowSpeed = 1;
            }
            Debug.Log("Thief Left Count " + CarParkGameRule.single.ThiefNum + " --> TIme " + Time.time);
            if (CarParkGameRule.single.ThiefNum == 0)
            {
                // Last thief: the mission is checked at 1.5 seconds, the end camera plays at 4
                // seconds, and Go starts the helicopter right away.
                CarParkGameRule.single.endAnimation = 1;
                DOVirtual.DelayedCall(1.5f, () =>
                {
                    CarParkGameRule.single.CheckMission();
                });
                DOVirtual.DelayedCall(4, () =>
                {
                    milaTor.Widget.UITween.ShowTween("Endcamera2", true);
                });
                Go();
            }
            else
            {
				DOVirtual.DelayedCall(1.5f, () =>
				{
					milaTor.Widget.UITween.ShowTween("Endcamera2", true);
				});
				CarParkGameRule.instanse.MotoCanRun = true;
            }
            ToggleNpcRunState(false);


            // The thief and its NpcCar are hidden half a second later, after the tweens above have
            // been started.
            DOVirtual.DelayedCall(0.5f, () => {
                gameObject.SetActive(false);
                if(npc != null)
                {
                    npc.gameObject.SetActive(false);
                }

            });
        }
    }

    private void Go()
    {
        if (CarParkGameRule.single.ThiefNum == 0)
        {
            milaTor.Widget.UITween.ShowTween("heliGo", true);
            CarParkGameRule.single.PlayGo();
        }
    }

    public void CheckTarget()
    {
		transform.parent.parent.GetComponent<NpcCar>().enabled = false;
		// Mathf.Lerp(0, 90, 1) is 90, so the grandparent, which must carry the NpcCar, is tipped
		// 90 degrees about z.
		transform.parent.parent.transform.localEulerAngles = new Vector3(0, 0, Mathf.Lerp(0, 90, 1));

        // Outside mission mode the robber animator is found by startnum; in mission mode it is the
        // first child under the current motorbike's "RobberPosition".
        if (!ModeInfo.GetSington().IsInMissionMode)
        {
            ThiefRoadContorller._instance.Robbers[CarParkGameRule.instanse.startnum].GetComponent<Animator>().enabled = true;
        }
        else
        {
            CarParkGameRule.instanse.currentmoto.transform.FindChild("RobberPosition").GetChild(0).GetComponent<Animator>().enabled = true;
        }
        isReadyToFly = false;
        // Turns the thief to face back, then plays the "cash" state 2 animation.
        transform.Rotate(Vector3.up, 180);
        anim.SetInteger("cash", 2);
        DOVirtual.DelayedCall(2, () => {
            gameObject.SetActive(false);
            if (!ModeInfo.GetSington().IsInMissionMode)
            {
                // The bounds check stops at the last motorbike; the pre-increment advances
                // startnum only when a next one exists.
                if (CarParkGameRule.instanse.startnum + 1 < CarParkGameRule.instanse.motos.Count)
                {
                    CarParkGameRule.instanse.motos[++CarParkGameRule.instanse.startnum].gameObject.SetActive(true);
                }
            }
            else
            {
                for(int index = 0; index < CarParkGameRule.instanse.Mission_ParkPoints.Count;index++)
                {
                    CarParkGameRule.instanse.Mission_ParkPoints[index].gameObject.SetActive(true);
                }

                Debug.Log("------->>>" + CarParkGameRule.instanse.currentmoto.gameObject.name);
                // Removes the caught motorbike from the remaining mission list after the park
                // points are shown again.
                CarParkGameRule.instanse.Mission_motos.Remove(CarParkGameRule.instanse.currentmoto.transform);
            }
        });
        // The vehicle is hidden one second after the thief.
        DOVirtual.DelayedCall(3, () => {
            transform.parent.parent.gameObject.SetActive(false);
        });
    }

    public void Boost()
    {
        Boost(boostTime);
    }

    public void Boost(float duration)
    {
        // The id is unique to this object. Killing without completing drops the earlier end
        // callback, so a new boost restarts the timer: Boost(2) at t=0 and again at t=1 ends at
        // t=3.
        string id = gameObject.GetInstanceID() + "Boost";
        DOTween.Kill(id, false);
        isBoosting = true;
        DOVirtual.DelayedCall(duration, () => {
            isBoosting = false;
        }).SetUpdate(false).SetId(id);
    }

    public void ToggleMapPoint(bool show) {

        if (mapPoint != null && mapPoint.enabled != show) {
            mapPoint.enabled = show;
        }
        // While any thief remains the marker is forced on, so show only takes effect once ThiefNum
        // is 0 or less.
        if (mapPoint != null && CarParkGameRule.instanse.ThiefNum > 0)
        {
            mapPoint.enabled = true;
        }
    }

    [ContextMenu("GetDataFromOther")]
    public void GetDataFromOther()
    {
        // Takes the last other instance on this object. If there is none, PasteComponent returns
        // without changes.
        var siblings = gameObject.GetComponents<normalRobberMove>();
        normalRobberMove other = null;
        for (int i = 0; i < siblings.Length; i++)
        {
            if (siblings[i] != this)
            {
                other = siblings[i];
            }
        }
        PasteComponent(this, other);
    }

    /// <summary>
    /// Copies settings from item2 into item1. With onlyMission, only tuning values and the carchek
    /// sphere radius are copied; scene references and runtime state stay as they are. RoadPoints is
    /// cleared and refilled, so the two lists stay separate.
    /// </summary>
    public static void PasteComponent(normalRobberMove item1, normalRobberMove item2,bool onlyMission = false) {

        if (item1 == null || item2 == null) {
            return;
        }

        if (!onlyMission) {
            item1.mapPoint = item2.mapPoint;
        }

        item1.RoadPoints.Clear();
        item1.RoadPoints.AddRange(item2.RoadPoints);
        item1.moveSpeed = item2.moveSpeed;
        item1.oldSpeed = item2.oldSpeed;
        if (! onlyMission) {
            item1.RoadPointsIndex = item2.RoadPointsIndex;
            item1.isReadyToWalk = item2.isReadyToWalk;
            item1.isReadyToFly = item2.isReadyToFly;
            item1.targetPoint = item2.targetPoint;
            item1.simplePeopleSetter = item2.simplePeopleSetter;
            item1.cc = item2.cc;
            item1.anim = item2.anim;
            item1.force = item2.force;
            item1.targetPosition = item2.targetPosition;
            item1.ParkCompleteSendMessge = item2.ParkCompleteSendMessge;
            item1.TargetName = item2.TargetName;
        }
        item1.speedPlus = item2.speedPlus;
        if (!onlyMission)
        {
            item1.timer = item2.timer;
        }
        item1.boostTime = item2.boostTime;
        if (!onlyMission) {
            item1.isBoosting = item2.isBoosting;
            item1.hasChecked = item2.hasChecked;
            item1.effect = item2.effect;
            item1.flyTime = item2.flyTime;
        }

        if (onlyMission) {
            var targetCheck = item1.GetComponentInChildren<carchek>();
            var sourceCheck = item2.GetComponentInChildren<carchek>();
            if (targetCheck != null && sourceCheck != null) {
                targetCheck.GetComponent<SphereCollider>().radius = sourceCheck.GetComponent<SphereCollider>().radius;
            }
        }

        // Subclass fields are copied only when both instances have the same subclass.
        if (item1 is TurnBackRobberMove && item2 is TurnBackRobberMove) {

            TurnBackRobberMove a = item1 as TurnBackRobberMove;
            TurnBackRobberMove b = item2 as TurnBackRobberMove;

            if (!onlyMission) {
                a.cdPosition = b.cdPosition;
                a.headInfoPrefab = b.headInfoPrefab;
            }
            a.playerCar = b.playerCar;
            if (!onlyMission) {
                a.currentDistance = b.currentDistance;
                a.ignoreHeightDistance = b.ignoreHeightDistance;
            }
            a.warningDistance = b.warningDistance;
            a.dangeDisance = b.dangeDisance;
            a.dangeTimeBoostDuration = b.dangeTimeBoostDuration;
            if (!onlyMission) {
                a.boostOneTimeLimit = b.boostOneTimeLimit;
                a.hasBoostInCurrentDange = b.hasBoostInCurrentDange;
                a.inNormalRun = b.inNormalRun;
            }
            a.normalRunDuration = b.normalRunDuration;
            a.headsBackDuration = b.headsBackDuration;
            if (!onlyMission) {
                a.runStateTimeLeft = b.runStateTimeLeft;
                a.currentLookAtWeight = b.currentLookAtWeight;
                a.lookAtWeightSpeed = b.lookAtWeightSpeed;
                a.headTargets.Clear();
                a.headTargets.AddRange(b.headTargets);
                a.currentHeadTarget = b.currentHeadTarget;
                a.criminalCrameraTrackAheadTime = b.criminalCrameraTrackAheadTime;
                a.criminalCamera = b.criminalCamera;
            }
        }

        if (item1 is BomberRobberMove && item2 is BomberRobberMove) {

            BomberRobberMove a = item1 as BomberRobberMove;
            BomberRobberMove b = item2 as BomberRobberMove;

            if (!onlyMission) {
                a.cdPosition = b.cdPosition;
                a.headInfoPrefab = b.headInfoPrefab;
                a.bombCreatePivot = b.bombCreatePivot;
            }
            a.bombTimeInterval = b.bombTimeInterval;
            a.bombTimeLeft = b.bombTimeLeft;
            // A null source prefab keeps the prefab already assigned.
            if (b.bombPrefab != null) {
                a.bombPrefab = b.bombPrefab;
            }
            if (!onlyMission) {
                a.bombCreateRandormOffset = b.bombCreateRandormOffset;
                a.bombCreateMiddlePathHeight = b.bombCreateMiddlePathHeight;
                a.bombCreateAnimationDuration = b.bombCreateAnimationDuration;
                a.bombCreateAnimationEase = b.bombCreateAnimationEase;
            }
        }
    }

    [ContextMenu("CreateRoadPointsCurvySpline")]
    public void CreateRoadPointsCurvySpline()
    {
        NpcCar npc = GetComponentInParent<NpcCar>();
        if (npc == null)
        {
            return;
        }
        // Returns without a spline if there is no NpcCar or no road points. A null point is logged
        // and stops the build before any object is created.
        if (RoadPoints.Count == 0)
        {
            return;
        }
        foreach (var item in RoadPoints)
        {
            if (item == null)
            {
                Debug.LogError("RoadPoints Null At " + RoadPoints.IndexOf(item), gameObject);
                return;
            }
        }
        CurvySpline spline = new GameObject(npc.name + "_RoadPoints").AddComponent<CurvySpline>();
        // The spline becomes a sibling of the NpcCar, with one control point per road point in the
        // same pose.
        spline.transform.SetParent( npc.transform.parent );

        for (int i = 0; i < RoadPoints.Count; i++)
        {
            Transform item = RoadPoints[i];
            var splineItem = spline.Add();
            splineItem.transform.position = item.transform.position;
            splineItem.transform.rotation = item.transform.rotation;

            if (i == 0)
            {
                // The NpcCar's target becomes the first control point.
                npc.target = splineItem;
            }
        }
        // Clearing hands the path over to the spline.
        RoadPoints.Clear();
    }
}
