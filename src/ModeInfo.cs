/*
 * Lazily created singleton that survives scene loads. It holds the PlayerPrefs key names for mode
 * flags and car pose and exposes each flag as a bool stored as a 0/1 int. GameStartSet zeroes the
 * mode flags on the first run, guarded by its own pref. Free mode counts as unlocked through
 * either the stored flag or the star total across non-Hard levels.
 */
using UnityEngine;
using System;

public class ModeInfo : MonoBehaviour
{

    /// <summary>
    /// Set only by GetSington.
    /// </summary>
    static ModeInfo sington;
    /// <summary>
    /// 当前是免费模式
    /// </summary>
    public  string IsFreeModePrefs = "IsFreeMode";
    /// <summary>
    /// 是解锁免费模式
    /// </summary>
    public  string FreeModeIsUnLockPrefs = "FreeModeIsUnLock";
    /// <summary>
    /// 曾经进入免费模式
    /// </summary>
    public  string HaveEnteredFreeModePrefs = "HaveEnteredFreeMode";
    /// <summary>
    /// 当前是任务
    /// </summary>
    public  string IsMissionModePrefs = "IsMissionMode";
    /// <summary>
    /// 任务是解锁
    /// </summary>
    public  string MissionModeIsUnLockPrefs = "MissionModeIsUnLock";
    /// <summary>
    /// 曾经进入任务
    /// </summary>
    public  string HaveEnteredMissionPrefs = "HaveEnteredMission";
    /// <summary>
    /// 生涯模式是解锁
    /// </summary>
    public  string CareerModeUnlockPrefs = "CareerModeUnlock";


    /// <summary>
    /// Keys for the six floats of the saved car position and angle.
    /// </summary>
    public string carPosition_X = "carPosition_X";
    public string carPosition_Y = "carPosition_Y";
    public string carPosition_Z = "carPosition_Z";
    public string carAngle_X = "carAngle_X";
    public string carAngle_Y = "carAngle_Y";
    public string carAngle_Z = "carAngle_Z";

    /// <summary>
    /// Star total at which free mode unlocks without a purchase.
    /// </summary>
    public  int unlockStarsNumber = 36;

    public static ModeInfo GetSington()
    {
        if (sington == null)
        {
            GameObject GO = new GameObject();
            GO.name = "ModeInfoSington";

            DontDestroyOnLoad(GO);

            sington = GO.AddComponent<ModeInfo>();
        }
        return sington;
    }

    /// <summary>
    /// Each component is saved as its own float key.
    /// </summary>
    public void StoreCarPosition(Vector3 position,Vector3 angle) {
        PlayerPrefs.SetFloat(carPosition_X,position.x);
        PlayerPrefs.SetFloat(carPosition_Y, position.y);
        PlayerPrefs.SetFloat(carPosition_Z, position.z);

        PlayerPrefs.SetFloat(carAngle_X, angle.x);
        PlayerPrefs.SetFloat(carAngle_Y, angle.y);
        PlayerPrefs.SetFloat(carAngle_Z, angle.z);
    }


    /// <summary>
    /// Returns zero for any component that was never stored.
    /// </summary>
    public Vector3 oldCarPosition() {
        return new Vector3(PlayerPrefs.GetFloat(carPosition_X),PlayerPrefs.GetFloat(carPosition_Y),PlayerPrefs.GetFloat(carPosition_Z));
    }

    public Vector3 oldCarAngle()
    {
        return new Vector3(PlayerPrefs.GetFloat(carAngle_X), PlayerPrefs.GetFloat(carAngle_Y), PlayerPrefs.GetFloat(carAngle_Z));
    }

    void Start()
    {
        GameStartSet();
    }

    /// <summary>
    /// /游戏第一次进入 ,核心数值先强制做初始化
    /// </summary>
    public void GameStartSet()
    {
        // Runs once per install; CareerModeUnlockPrefs is not reset here.
        if (PlayerPrefs.GetInt("FristTime_Set", 0) == 0)
        {
            PlayerPrefs.SetInt(IsFreeModePrefs, 0);
            PlayerPrefs.SetInt(FreeModeIsUnLockPrefs, 0);
            PlayerPrefs.SetInt(HaveEnteredFreeModePrefs, 0);
            PlayerPrefs.SetInt(IsMissionModePrefs, 0);
            PlayerPrefs.SetInt(MissionModeIsUnLockPrefs, 0);
            PlayerPrefs.SetInt(HaveEnteredMissionPrefs, 0);
            PlayerPrefs.SetInt("FristTime_Set", 1);
        }
    }


    /// <summary>
    /// 当前是否是自由模式
    /// </summary>
    public bool IsInFreeMode
    {
        get {
            return PlayerPrefsIntToBool(IsFreeModePrefs);
        }
        set {
            BoolToPlayerPrefsInt(IsFreeModePrefs, value);
        }
    }

    /// <summary>
    /// 当前自由模式是否解锁
    /// </summary>
    public bool UnlockFreeMode
    {
        get {
            // A total of 36 stars with the default threshold reads true even when the pref is 0.
            // Setting false writes only the pref, so it can't relock a player who has enough
            // stars.
            return PlayerPrefsIntToBool(FreeModeIsUnLockPrefs) || NowStarNumber() >= unlockStarsNumber;
        }
        set {
            BoolToPlayerPrefsInt(FreeModeIsUnLockPrefs, value);
        }
    }
    /// <summary>
    /// 当前是否是任务模式
    /// </summary>
    public bool IsInMissionMode
    {
        get
        {
            return PlayerPrefsIntToBool(IsMissionModePrefs);
        }
        set
        {
            BoolToPlayerPrefsInt(IsMissionModePrefs, value);

        }
    }
    /// <summary>
    /// 当前任务模式是否解锁
    /// </summary>
    public bool UnlockMission
    {
        get
        {
            return PlayerPrefsIntToBool(MissionModeIsUnLockPrefs);
        }
        set
        {
            BoolToPlayerPrefsInt(MissionModeIsUnLockPrefs, value);
        }
    }  
    /// <summary>
    /// 当前拥有的总星星数
    /// </summary>
    public int NowStarNumber()
    {
        int nowNumber = 0;

        var list = GDEDataExtensions.GetKeysList<GameDataEditor.GDELevelDataData>();
        for (int i = 0; i < list.Count; i++)
        {
            // Case-sensitive key match; levels with "Hard" in the key add no stars.
            var isHardLevel = list[i].Contains("Hard");
            if (!isHardLevel)
            {
                GameDataEditor.GDELevelDataData levelData;
                GDEDataExtensions.TryGetCustom(list[i], out levelData);
                nowNumber += levelData.nowStars;
            }
        }

        return nowNumber;
    }

    /// <summary>
    /// 生涯模式是否解锁
    /// </summary>
    public bool IsCareerModeUnlock
    {
        get
        {
            return PlayerPrefsIntToBool(CareerModeUnlockPrefs);
        }
        set
        {
            BoolToPlayerPrefsInt(CareerModeUnlockPrefs, value);
        }
    }
   

    public static bool PlayerPrefsIntToBool(string key)
    {
        return PlayerPrefsIntToBool(key, false);
    }

    public static bool PlayerPrefsIntToBool(string key, bool defaultValue)
    {
        // Only a stored 1 reads true; any other stored number reads false, and the default applies
        // only when the key is absent.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    public static void BoolToPlayerPrefsInt(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
