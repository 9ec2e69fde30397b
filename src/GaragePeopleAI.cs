/*
 * Makes a character pick a random gesture every few seconds and keep turning relative to the main
 * camera. When enabled it caches the Animator and main camera, then runs two coroutines: one
 * changes gesture, the other re-aims the transform's forward every 0.1 seconds. Each loop ends
 * once its bool flag is cleared.
 */
using UnityEngine;
using System.Collections;

public class GaragePeopleAI : MonoBehaviour
{
	private Animator animator;
	private Camera _Camera;

	public bool isAnimName = false;
	public bool alwayFaceCamera = true;
	public bool doChangeGuesture = true;

	public Vector2 changeGuesTimeRange = new Vector2(1,6);
	public string[] AnimParameters = new string[]{"CrossArm","Wave","HandOnHips"};

	private Transform target;
	private Transform current;
	
	private Vector3 targetForward;
	public int direction = 1;
	// Use this for initialization
	void Start()
	{
		if(!animator)
		{
			animator = GetComponent<Animator>();
		}
		OnEnable();
	}

	void OnEnable()
	{
		// OnEnable runs before Start, so the animator is looked up here too.
		if(!animator) animator = GetComponent<Animator>();
		if(_Camera == null)
		{
			_Camera = Camera.main;
		}
		StartCoroutine(DOChangeGuesture());


		current = transform;  
		target = _Camera.transform; 
		StartCoroutine(DoUpdate());
	}

	IEnumerator DOChangeGuesture()
	{
		while(doChangeGuesture)
		{
			ChangeGuesture();
			
			// With float arguments Random.Range includes both ends, so the default (1,6) waits
			// between 1 and 6 seconds.
			float waiTime = Random.Range(changeGuesTimeRange.x,changeGuesTimeRange.y);
			yield return new WaitForSeconds(waiTime);
		}
		
		yield return null;
	}

	public void ChangeGuesture()
	{
		// Integer Random.Range excludes its upper bound, so with three names the index is 0, 1 or
		// 2.
		int random = Random.Range(0,AnimParameters.Length);

		if(isAnimName)
		{
			animator.CrossFade(AnimParameters[random],0.5f);
		}
		else
		{
			// Exactly one bool parameter ends up true and all others false, so only the chosen
			// gesture stays active.
			for(int i = 0; i< AnimParameters.Length; i++)
			{
				animator.SetBool(AnimParameters[i],i == random);
			}
		}
	}

	
	IEnumerator DoUpdate()
	{
		while(alwayFaceCamera)
		{
			if(target != null)
			{
				// This vector points from the camera to the character, so with direction 1 the
				// character faces away from the camera and with -1 it faces the camera.
				targetForward = current.position - target.position; 
				// Dropping the height part keeps the character upright, turning only around the
				// vertical axis.
				targetForward.y = 0;
				targetForward *= direction;
				current.forward = targetForward.normalized; 
			}

			yield return new WaitForSeconds(0.1f);
		}
		
		yield return null;
	}
}
