/*
 * A one-shot trigger reward: the first time an object named "ParkCube" enters, it spawns an effect
 * and records the entering object's root. It then posts the configured notification, tells the
 * game rule a free-mode checkpoint was entered and plays a sound.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class GuideNodeReward : MonoBehaviour
{
	public GameObject eatEffect;
	public GameObject playerObj;
	public bool useRotate;
	public string eatSound = "Checkpoint";
    public string EnterSendMassage= "EnterMessage";
    
	public bool useArrow=true;

	public bool doOnce=true;
	void Start() {

	}

	public void OnTriggerEnter(Collider other)
	{
		BusEnter (other);
	}

	public void BusEnter(Collider other)
	{
		if (other.gameObject.name == "ParkCube" && doOnce) {

			doOnce = false;
            Instantiate(eatEffect, transform.position, transform.rotation);
            playerObj = other.transform.root.gameObject;
            SendEnterMessage();

            MasterAudio.PlaySound(eatSound);
		}
	}

    public void SendEnterMessage()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, EnterSendMassage);
        CarParkGameRule.instanse.OnFreeModeCheckPointEnter();
    }
}
