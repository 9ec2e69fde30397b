/*
 * Runs the timed flying gift. Update counts nowTime down, and at zero StartShow switches to gift
 * music, shows the gift and sends it along a random spline. isShowing freezes the countdown until
 * ShowOver, reached through Close, hides the gift, restarts the timer and restores the music.
 * Clicking the gift opens a dialog whose callbacks lead to OnWatchAdSucceed or OnNoAD.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

/// <summary>
/// 飞行礼物控件
/// </summary>
public class FlyRewardControl : MonoBehaviour
{
	string gameBGMusic;//游戏BGM Name

	[Header("")]
	//飞行礼物对话框UI

	public DialogPanel_FlyReward dialogPanel_FlyReward;

	[SerializeField]
	FlyFollowSpline _flyFollowSpline;

	/// <summary>
	/// Lazily finds the child FlyFollowSpline when none is assigned.
	/// </summary>
	public FlyFollowSpline flyFollowSpline{get {CheckFlyFollowSpline();return _flyFollowSpline;}}


	public GameObject flyingGift;//飞行礼物

	[Header("---出现时间间隔（单位：秒）")]
	public float intervalTime = 120;

	[Header("---当前剩余时间（单位：秒）")]
	public float nowTime = 120;

	[Header("---Gift背景音乐列表（随机）")]
	public List<string> giftBGMusics = new List<string>(){"GIFT"};

	[Header("---飞行曲线列表列表（随机）")]
	public List<CurvySplineBase> pathList = new List<CurvySplineBase>();

	public UnityEvent watchAdSucceedEvents = new UnityEvent();//观看视频成功后触发

	void Start ()
	{
		Init();
	}

	void CheckFlyFollowSpline()
	{
		if(_flyFollowSpline == null)
		{
			_flyFollowSpline = GetComponentInChildren<FlyFollowSpline>();
		}
	}

	public void Init()
	{
		// Drops null paths; i is stepped back after each removal so the element that shifts into
		// slot i is also checked.
		for(int i = 0 ; i < pathList.Count; i ++)
		{
			if(pathList[i] == null)
			{
				pathList.RemoveAt(i);
				i--;
			}
		}
		CheckFlyFollowSpline();
		flyingGift.gameObject.SetActive(false);
		nowTime = intervalTime;
	}

	bool isShowing;
	public void Update ()
	{
		if(isShowing)
		{
			return;
		}

		if(nowTime <= 0)
		{
			StartShow();
		}
		else
		{
			nowTime -= Time.deltaTime;

		}
	}

	public void StartShow()
	{
		ChangeToGiftStateMusic();
		flyingGift.gameObject.SetActive(true);
		isShowing = true;
		flyFollowSpline.Spline = RandomGiftPath();
		flyFollowSpline.ReStart();

		GoogleAnalyticsLogEvent("Fly Git StartShow",Application.loadedLevelName,string.Empty,0);
		Debug.Log(gameObject.name + " StartShow "  + flyFollowSpline.Spline.gameObject.name +  " --> Time " + Time.time,gameObject);
	}

	public CurvySplineBase RandomGiftPath()
	{
		if(pathList.Count == 0)
		{
			Debug.LogError("Empty Gift path",gameObject);
			// With no paths, the spline keeps the one it already has.
			return flyFollowSpline.Spline;
		}
		// The index falls in 0..Count-1; for example, with 3 paths the draw is 0..299, and modulo
		// 3 gives 0, 1 or 2.
		int rand = Random.Range(0,pathList.Count * 100) % pathList.Count;
		return pathList[rand];
		
	}

	public void ShowOver()
	{
		Debug.Log(gameObject.name + " ShowOver --> Time " + Time.time,gameObject);
		flyingGift.gameObject.SetActive(false);
		nowTime = intervalTime;
		isShowing = false;
		ChangeToNormalMusic();
	}

	/// <summary>
	/// 观看视频成功
	/// </summary>
	public void OnWatchAdSucceed()
	{

		// Subscribers run before the gift closes.
		if(watchAdSucceedEvents != null)
		{
			watchAdSucceedEvents.Invoke();
		}
		Close();

		GoogleAnalyticsLogEvent("Fly Git OnWatchAdSucceed",Application.loadedLevelName,string.Empty,0);
	}

	/// <summary>
	/// 关闭飞行礼物
	/// </summary>
	public void Close()
	{
		ShowOver();
	}

	public void OnClickGift()
	{
		dialogPanel_FlyReward.ShowInfo("Get a gift by watching a short video!",null,false,()=>{
			OnWatchAdSucceed();
		},()=>{
			OnNoAD();
		},null);
		GoogleAnalyticsLogEvent("Fly Git On Click Gift",Application.loadedLevelName,string.Empty,0);
	}

	/// <summary>
	/// 视频广告未初始化！
	/// </summary>
	public void OnNoAD()
	{
		dialogPanel_FlyReward.ShowInfo("No Ad Available!\n PLEASE CHECK YOUR INTERNET CONNECTION",null,true,null,null,null);
	}

	public void ChangeToGiftStateMusic()
	{
		// Remembers the current start playlist so ChangeToNormalMusic can restore it; the two
		// calls must come in this order.
		gameBGMusic = PlaylistController.InstanceByName("PlaylistController", true).startPlaylistName;
		string giftBGM = RandomGiftBgMusic();
		MasterAudio.StartPlaylist("PlaylistController",giftBGM);
	}

	public string RandomGiftBgMusic()
	{
		List<string> musics = new List<string>();
		musics.AddRange(giftBGMusics);
		// Removes the name of the playing playlist so that a different gift track is picked when
		// possible; if nothing is left, the current playlist is kept.
		musics.Remove(gameBGMusic);
		if(musics.Count == 0)
		{
			return gameBGMusic;
		}
		int rand = Random.Range(0,musics.Count * 100) % musics.Count;
		return musics[rand];
	}

	public void ChangeToNormalMusic()
	{
		MasterAudio.StartPlaylist("PlaylistController",gameBGMusic);
		gameBGMusic = string.Empty;
	}

	public static void GoogleAnalyticsLogEvent(string eventCategory,string eventAction,string eventLabel,long value)
	{
		// Logging is skipped when no analytics instance exists.
		if(GoogleAnalyticsV4.getInstance() != null)
		{
			GoogleAnalyticsV4.getInstance().LogEvent(eventCategory,eventAction,eventLabel,value);
		}
	}
}
