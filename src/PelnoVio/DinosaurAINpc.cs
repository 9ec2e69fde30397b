using UnityEngine;

namespace PelnoVio
{
	/// <summary>
	/// Animal AI: every thinkTime seconds it picks walk, run or rest and the next of its wanted
	/// positions; walking it goes there and rests on arrival; in danger it flees the player's car
	/// until it is securityDistance away. Subclasses move and animate it (animatorTest).
	/// </summary>
	public abstract class DinosaurAINpc : AiBase
	{
		const float turnSpeed = 180f;

		/// <summary>
		/// Starts thinking: the start state now, a new choice every thinkTime seconds.
		/// </summary>
		public void Thinking()
		{
			state = startState;
			CancelInvoke("thinking");
			if (thinkTime > 0f)
			{
				InvokeRepeating("thinking", thinkTime, thinkTime);
			}
		}

		/// <summary>
		/// One choice: escape while in danger; else one of the first thinkNum calm states and, when it
		/// moves, a wanted position.
		/// </summary>
		public void thinking()
		{
			if (dangering)
			{
				state = DinosaurStates.escape;
				return;
			}
			state = (DinosaurStates)Random.Range(0, Mathf.Clamp(thinkNum, 1, (int)DinosaurStates.escape));
			if (state != DinosaurStates.idle && wantPositions.Count > 0)
			{
				num = Random.Range(0, wantPositions.Count);
				wantPositon = wantPositions[num];
			}
		}

		public override void walk()
		{
			if (wantPositon == null && wantPositions.Count > 0)
			{
				num = Random.Range(0, wantPositions.Count);
				wantPositon = wantPositions[num];
			}
			Vector3 to = wantPositon == null ? Vector3.zero : wantPositon.position - transform.position;
			to.y = 0f;
			if (to.magnitude < wantDistance)
			{
				state = DinosaurStates.idle;
				return;
			}
			Move(to.normalized, speed);
		}

		public override void Vigilant()
		{
			Vector3 away = car == null ? Vector3.zero : transform.position - car.transform.position;
			away.y = 0f;
			if (car == null || away.magnitude > securityDistance)
			{
				dangering = false;
				thinking();
				return;
			}
			Move(away.normalized, speed * speedScale);
		}

		/// <summary>
		/// Turns toward dir at turnSpeed degrees a second, fits to the ground and moves.
		/// </summary>
		void Move(Vector3 dir, float moveSpeed)
		{
			direction = dir;
			angle = Vector3.Angle(transform.forward, dir);
			if (dir != Vector3.zero)
				transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(dir), turnSpeed * Time.deltaTime);
			aiOnGround();
			animatorTest(moveSpeed, dir);
		}
	}
}
