/*
 * Plays a timed robbery cutscene on a separate camera: the door blows up, an alarm sounds, the
 * guard falls, the robbers run, and then the cutscene camera is handed back while the robbers and
 * motorbikes are hidden. StartAnimation is the entry point and schedules every later step as a
 * DOTween delayed call at a running sum of time1 to time4, so each step's time depends on all
 * earlier ones. DestroyDoor and Close are called from those timers. Close sets a flag on
 * CarParkGameRule that allows the motorbikes to move.
 */
using UnityEngine;
using DG.Tweening;
using System.Linq; // -- need this for using Linq extension methods
using UnityEngine.UI;
using milaTor.Widget;
using DarkTonic.MasterAudio;

public class AnimationController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one stored here.
    /// </summary>
    public static AnimationController _instance;
    public float time1;
    public float time2;
    public float time3;
    public float time4;
    //开门播放时间
    public GameObject door;
    //爆炸
    public ParticleSystem boom;
    public AudioSource boomSoundEffect;
    //警铃
    public AudioSource warming;
    public PathPointController police;
    public PathPointController[] robbot;
    public GameObject obCamera;
    public Material robbertMaterial;
    public Material robbertmat;
    public GameObject[] robbertCharacter;

    public GameObject[] moto;

    public ThiefRoadContorller thief;



    // Use this for initialization
    void Awake()
    {
        // The cutscene camera stays hidden until StartAnimation turns it on.
        obCamera.SetActive(false);
        _instance = this;
    }




    public void StartAnimation()
    {

        thief = FindObjectOfType<ThiefRoadContorller>();



        if (thief != null)
        {


            // Each cutscene robber copies the subtype and material of the first robber on the live
            // ThiefRoadContorller, so thief.Robbers must have at least one entry.
            for (int i = 0; i < robbertCharacter.Length; i++)
            {
                robbertCharacter[i].GetComponent<SimplePeopleSetter>().SetSubType(
                    thief.Robbers[0].gameObject.GetComponent<SimplePeopleSetter>().subTypeName
                  );
                robbertCharacter[i].GetComponent<SimplePeopleSetter>().SetMaterial(
                      thief.Robbers[0].gameObject.GetComponent<SimplePeopleSetter>().targetMaterial
                ) ;

            }



        }




        obCamera.SetActive(true);
        if (police != null)
        {
            police.Inti();
            police.gameObject.GetComponent<Animator>().SetBool("IsWalk", true);
        }

        UITween.ShowTween("camera1", true);



        for (int i = 0; i < robbot.Length; i++)
        {
            robbot[i].gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
        }



        if (boom != null)
        {



            // The final true makes each delay ignore Time.timeScale. Example with time1=1,
            // time2=2, time3=1, time4=3: the door breaks at 1s, the alarm goes off at 3s, the
            // robbers run at 4s and Close runs at 7s.
            DOVirtual.DelayedCall(time1, () =>
            {
                DestroyDoor();
            }, true);

        }


        DOVirtual.DelayedCall(time1 + time2, () =>
          {
              UITween.ShowTween("camera2", true);

              SoundSetting.AdditionSoundAudio(warming,false)
;
              if (warming != null)
              {
                  warming.Play();
              }
              
              // Any listener registered for "changeColor" is triggered at the same moment as the
              // alarm.
              NotificationCenter.DefaultCenter.PostNotification(this, "changeColor");

              if (police != null)
              {
                  police.isPlay = false;
                  police.gameObject.GetComponent<Animator>().SetBool("IsWalk", false);
                  police.gameObject.GetComponent<Animator>().SetBool("IsLie", true);

              }


              UITween.ShowTween("DestroyDoor2", true);

          }, true);


        MasterAudio.PlaySound("alarmbell");




        // The robbers are stopped earlier in StartAnimation and only start their paths and run
        // animation here, after the alarm.
        DOVirtual.DelayedCall(time1 + time2 + time3, () =>
        {
            for (int i = 0; i < robbot.Length; i++)
            {
                robbot[i].Inti();
                robbot[i].gameObject.GetComponent<Animator>().SetBool("IsRun", true);
            }


        }, true);


        DOVirtual.DelayedCall(time1 + time2 + time3 + time4, () =>
           {
               Close();
           }, true);



    }






    /// <summary>
    /// 爆炸销毁铁门
    /// </summary>
    public void DestroyDoor()
    {



        UITween.ShowTween("DestroyDoor", true);


        // The shake lasts time2 seconds, so it ends just as the alarm step scheduled at time1 +
        // time2 begins.
        obCamera.transform.DOShakePosition(time2, 0.5f, 10, 90, false);

        boom.Play();

        SoundSetting.AdditionSoundAudio(boomSoundEffect, false)
            ;
        if (boomSoundEffect != null)
        {
            boomSoundEffect.Play();

        }

    }

    /// <summary>
    /// 退出时关闭摄像头
    /// </summary>
    public void Close()
    {
        Debug.Log("close ob camera" + Time.realtimeSinceStartup);

        // A CameraChange component is added on first use if there isn't one, so ismoving can
        // always be set.
        if (obCamera.GetComponent<CameraChange>() != null)
        {
            obCamera.GetComponent<CameraChange>().ismoving = true;
        }
        else
        {
            obCamera.AddComponent<CameraChange>();
            obCamera.GetComponent<CameraChange>().ismoving = true;
        }

        for (int i = 0; i < robbot.Length; i++)
        {


            robbot[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < moto.Length; i++)
        {
            moto[i].gameObject.SetActive(false);
        }
        // The motorbikes are hidden above and only allowed to run once the cutscene has ended.
        CarParkGameRule.instanse.MotoCanRun = true;


    }




}
