/*
 * Animal version of the dinosaur AI that plays legacy Animation clips. Each frame, while isStartAI
 * is set, doAi reads state, sets VerticalValue and speed, moves through walk or Vigilant and
 * crossfades a clip. A Player-tagged trigger sets dangering and calls thinking.
 */
using UnityEngine;
using System.Collections.Generic;
using PelnoVio;
using System;

/// <summary>
/// 动物的AI
/// </summary>
public class AnimalAINpc : DinosaurAINpc
{
	//最基本的动画
	public Animation animation;
	public AnimationClip walkAni;
	public AnimationClip run;
	public List<AnimationClip> idles;

	protected int idleNum;
	protected AnimationClip preIdleAnimation;
	protected bool inIdle;
    private void Start() {
        Thinking();
        init();
    }

	void Update()
	{	
		doAi();
	}
	public void setOnGround(){
		aiOnGround();
	}

	public override void doAi()
	{
        if (isStartAI)
        {
            if (state == DinosaurStates.walk)
            {
                inIdle = false;
                VerticalValue = 0.1f;
                speed = 0.35f;
                walk();
                animation.CrossFade(walkAni.name, 0.2f);
            }
            else if (state == DinosaurStates.run)
            {
                inIdle = false;
                VerticalValue = 0.5f;
                speed = 1f;
                walk();
                animation[run.name].speed = 1.0f;
                animation.CrossFade(run.name, 0.2f);
            }
            else if (state == DinosaurStates.idle)
            {
                idle();
            }
            else if (state == DinosaurStates.escape)
            {
                inIdle = false;
                VerticalValue = 0.5f;
                speed = 1f;
                Vigilant();
                // Escape reuses the run clip at 1.3 playback rate, and run resets it to 1.0, so
                // switching back never leaves the clip sped up.
                animation[run.name].speed = 1.3f;
                animation.CrossFade(run.name, 0.2f);
            }
        }
	}

	public override void idle()
	{
		// A clip is drawn only on entering idle; every other state clears inIdle, so the next idle
		// draws a new random clip.
		if(!inIdle)
		{

			idleNum = UnityEngine.Random.Range(0,idles.Count);
			//动画播放
			animation.CrossFade(idles[idleNum].name,0.2f);
			inIdle = true;
		}
	}

	/// <summary>
	/// 动画设置
	/// </summary>
	public override void animatorTest(float speed,Vector3 direction)
	{
		// SimpleMove takes a velocity and applies gravity itself, ignoring the vertical part of
		// direction; speed is tripled here.
		cc.SimpleMove( direction * speed * 3);
	}

	public void OnTriggerEnter(Collider collider)
	{

		if(collider.tag == "Player")
		{
           
			dangering = true;
			thinking();
		}
	}
}
