/*
 * Offers a skip to the next level after a rewarded ad. Start wires the ad button's callbacks.
 * Every frame, FreshState shows or hides this object through its scale. The finish callback
 * unlocks the next level and reloads the scene. Both paths look up the next level's data on first
 * use and cache it.
 */
using UnityEngine;

public class WatchADsToSkipLevel : MonoBehaviour {

	public RewardWatchAdButton watchADToSkipLevel;

    GameDataEditor.GDELevelDataData nextLevelData;

    // Use this for initialization
    void Start () {

        if (watchADToSkipLevel != null) {
            watchADToSkipLevel.finishWatchAdAction = SuccessSkipLevel;
            watchADToSkipLevel.availableActionButton = OnClickWatchVideo;
        }
    }

    void OnClickWatchVideo(RewardWatchAdButton target) {
        ZallalinSDK.Instance().WatchRewardAd(target);
    }

    /// <summary>
    /// 失败跳关成功
    /// </summary>
    public void SuccessSkipLevel() {

        // Cached once for this object's lifetime, using nowModeLevel + 1 as it stood at first use.
        if (nextLevelData == null) {
            nextLevelData = Main.Sington().GetNowLevelData(Main.Sington().nowModeLevel + 1);
        }

        if (nextLevelData.IsNullOrEmpty<GameDataEditor.GDELevelDataData>()) {
            Loading.LoadScene("Cover", "Loading");
        }
        else {
            // Unlocking happens before the increment, so the + 1 still points at the next level.
            // The reload then starts that level with the time scale reset to 1.
            Main.Sington().GetNowLevelData(Main.Sington().nowModeLevel + 1).isunlock = true;
            Main.Sington().nowModeLevel += 1;
            TimeManager.scale = 1f;
            Loading.LoadScene(Application.loadedLevelName, "Loading");
        }

    }

    public void Update() {
        FreshState();
    }

    /// <summary>
    /// 刷新状态
    /// </summary>
    public void FreshState() {

        if (nextLevelData == null) {
            nextLevelData = Main.Sington().GetNowLevelData(Main.Sington().nowModeLevel + 1);
        }

        // Hidden in free or mission mode, when no next level exists, or when that level is already
        // unlocked.
        if (ModeInfo.GetSington().IsInFreeMode || nextLevelData.IsNullOrEmpty<GameDataEditor.GDELevelDataData>() || nextLevelData.isunlock || ModeInfo.GetSington().IsInMissionMode) {
            if (transform.localScale != Vector3.zero) {
                transform.localScale = Vector3.zero;
            }
        }
        else {
            if (transform.localScale != Vector3.one) {
                transform.localScale = Vector3.one;
            }
        }
    }
}
