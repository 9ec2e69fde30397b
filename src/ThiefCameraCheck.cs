/*
 * Reacts when an object tagged "Thief" enters this trigger. It shows an escape message and two
 * thief cameras, then after showTime seconds destroys that object and may start the helicopter
 * "Go" sequence. Two timers use the same showTime: Update's timer hides the cameras, and a DOTween
 * delayed call does the destroying. Awake hides the local camera so it only appears on an escape.
 */
using UnityEngine;
using DG.Tweening;
using ExtensityMethodLibrary;
using milaTor.Widget;
//检测进入检测者的 事件
public class ThiefCameraCheck : MonoBehaviour
{
	public GameObject ThiefCamera;
    public float timer = 0f;
    public bool isStart = false;
    public bool hasGo=false;
    public float showTime = 10f;
  void Awake()
    {

            ThiefCamera.SetActive(false);
    }
    void Update()
    {
              if(isStart)
        {
            timer += Time.deltaTime;
        }
              // The timer only grows while isStart is set. Another thief entering resets it to 0,
              // which keeps the cameras up for a full showTime again.
              if(timer >= showTime)
        {
            isStart = false;
            timer = 0f;
            CarParkUICtrl.single.ThiefCamera.SetActive(false);
            ThiefCamera.SetActive(false);
        }
    }
    void OnTriggerEnter(Collider other)
    {
      
        Debug.Log("OnTriggerEnter -->  "+base.transform.GetPath(true)+":"+base.transform.gameObject.GetInstanceID()+":"+base.transform.position+" --> "+other.transform.GetPath(true)+":"+other.transform.gameObject.GetInstanceID()+":"+other.transform.position+"--> "+Vector3.Distance(base.transform.position,other.transform.position) +" --> Time "+Time.time,other.gameObject);
        if (other.gameObject.tag == "Thief")
        {
            timer = 0f;
            isStart = true;
			DoThiefCamera ();
            // The lambda captures the collider. Unity's overloaded null check skips destroying and
            // Go when the object is already gone.
            DOVirtual.DelayedCall(this.showTime, delegate () {
                if (other != null)
                {
                    Destroy(other.gameObject);
                    Go();
                }
            });
        }
    }
    void Go()
    {
        Debug.Log(" --> Go  --> "+ CarParkGameRule.single.ThiefNum +" --> "+Time.time , this.gameObject);
		// Needs CarParkGameRule to report zero thieves. hasGo limits the tween and PlayGo to once
		// per component.
		if (CarParkGameRule.single.ThiefNum==0 && hasGo == false)
        {
            hasGo = true;
            UITween.ShowTween("heliGo", true);
            Debug.Log("enter");
            CarParkGameRule.single.PlayGo();
        }
    }

    public void DoThiefCamera()
    {
		// A ThiefMiss of 0 gives the "A thief" wording; any other value gives "Another thief".
		if (CarParkGameRule.single.ThiefMiss== 0)
        {
            CarParkUICtrl.single.missinfo.text = "A thief has been escaped!";
        }
        else
        {
            CarParkUICtrl.single.missinfo.text = "Another thief has been escaped!";
        }
        UITween.ShowTween("missinfo", true);
        ThiefCamera.SetActive(true);
        CarParkUICtrl.single.ThiefCamera.SetActive(true);
        UITween.ShowTween("Endcamera", true);
    }
}
