/*
 * Abstract base for ground AI characters: it holds the tuning fields and state that subclasses use
 * when they implement walking, idle and vigilant behaviour and drive them through doAi.
 */
using UnityEngine;
using System.Collections.Generic;
using PelnoVio;


public abstract class AiBase : MonoBehaviour
{
	//射线检测的层
	public LayerMask layer;
	//动画组件
	public Animator animator;
	public float HorizontalValue;
	public CharacterController cc;
	public Vector3 direction;

	public int thinkNum = 3;
	public DinosaurStates startState = DinosaurStates.run;
	public float VerticalValue = 0.5f;

	public float speed = 0.5f;
	public float speedScale = 1.5f;

	public Transform wantPositon;
	public List<Transform> wantPositions = new List<Transform>();
	public float wantDistance = 0.5f;

	public float thinkTime = 10f;
	public int num;

	public DinosaurStates state;

	public Vector3 positionY;
	public float angle;
	public float securityDistance = 3f;

	public Quaternion oldRotation;
	public bool isStartAI;
	protected RCCCarControllerV2 car;
	public bool dangering;

	void Start()
	{
		init();
	}

	/// <summary>
	/// Caches the player's car from the game rule singleton, so that singleton must exist before
	/// Start runs.
	/// </summary>
	protected void init()
	{
		car = CarParkGameRule.single.userCar;
	}

	void Update()
	{
	}
	//最基本的动画
	public abstract void animatorTest(float speed,Vector3 direction);
	

	/// <summary>
	/// Casts straight down up to 100 units on the chosen layers; on a hit, it tilts to the surface
	/// normal and then undoes the yaw change caused by that tilt. Example: yaw 90 before and 100
	/// after the tilt, so it rotates by -10 about local Y.
	/// </summary>
	public void aiOnGround()
	{

		Ray ray = new Ray(transform.position,-Vector3.up);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit,100,layer)){
			float localAngle = transform.rotation.eulerAngles.y;
			transform.up = hit.normal;
			transform.Rotate(0,-(transform.rotation.eulerAngles.y - localAngle),0,Space.Self);
		}
	}


	public abstract void doAi();
	public abstract void walk();
	public abstract void idle();
	public abstract void Vigilant();

}
