using DG.Tweening;
using UnityEngine;

public class DancePeople : MonoBehaviour
{
	/// <summary>
	/// The character is placed at the first walk point, faces the second and moves to it.
	/// </summary>
	public string[] danceArray;

	public Transform[] walkPoints;

	public int nowPoint;

	public bool walkToTarget;

	public Animator police;

	public Animator people;

	public Animator swat;

	public bool isReadToWalk;

	private void Start()
	{
		// swat is non-null only when this GameObject itself has an Animator. In that case the
		// child lookups in Init are skipped and WalkToTarget only positions the object.
		this.swat = base.gameObject.GetComponent<Animator>();
		this.PlayDance();
		if (this.swat == null)
		{
			// Delayed by 0.1 s, so WalkToTarget with startWalk must not run before Init or police
			// and people are still null.
			base.Invoke("Init", 0.1f);
		}
	}

	public void Init()
	{
		if (this.police == null)
		{
			this.police = base.transform.FindChild("police").transform.GetComponent<Animator>();
			this.people = base.transform.FindChild("people").transform.GetComponent<Animator>();
		}
	}

	private void PlayDance()
	{
	}

	/// <summary>
	/// Needs at least two points. Each point's y is overwritten with this object's height, which
	/// changes the caller's transforms, so the walk stays level.
	/// </summary>
	public void WalkToTarget(Transform[] points, bool startWalk = true)
	{
		this.walkPoints = points;
		Vector3 position = Vector3.zero;
		for (int i = 0; i < this.walkPoints.Length; i++)
		{
			position = this.walkPoints[i].position;
			position.y = base.transform.position.y;
			this.walkPoints[i].position = position;
		}
		base.transform.position = new Vector3(this.walkPoints[0].position.x, this.walkPoints[0].position.y, this.walkPoints[0].position.z);
		// An object with its own Animator has no police and passenger to straighten.
		if (this.people != null)
			this.people.transform.localEulerAngles = Vector3.zero;
		if (this.police != null)
			this.police.transform.localEulerAngles = Vector3.zero;
		base.transform.forward = (points[1].position - points[0].position).normalized;
		if (startWalk)
		{
			this.walkToTarget = true;
			if (this.swat == null)
			{
				this.police.Play("IdleWalk");
				this.people.Play("WalkSad");
				// Moves to the second point in 2 s at constant speed. Later points in the array
				// are not visited.
				base.transform.DOMove(points[1].position, 2f, false).SetEase(Ease.Linear).OnComplete(new TweenCallback(this.OnWalkOver));
			}
		}
	}

	private void OnWalkOver()
	{
		MasterAudio.PlaySound("Door", 1f, null, 0f, null, false, false);
		this.police.GetComponent<Animator>().CrossFade("IdleStand", 0.5f);
		// The passenger sinks 1 unit over 2 s but is hidden after 0.5 s by OnWalkOver2.
		this.people.transform.DOMoveY(-1f, 2f, false).SetEase(Ease.Linear).SetRelative(true);
		base.Invoke("OnWalkOver2", 0.5f);
	}

	private void OnWalkOver2()
	{
		this.people.gameObject.SetActive(false);
		// Expects a sibling named "ParkArea" under this object's parent. Listeners of
		// "BusPeopleGoInOver" run only after it is hidden.
		base.transform.parent.FindChild("ParkArea").gameObject.SetActive(false);
		NotificationCenter.DefaultCenter.PostNotification(this, "BusPeopleGoInOver");
	}

	private void OnWalkOver3()
	{
		this.police.gameObject.SetActive(false);
	}

	private void SetSpeed()
	{
		base.GetComponent<Animator>().speed = 1f;
	}

	private void Update()
	{
		if (this.isReadToWalk)
		{
		}
	}
}
