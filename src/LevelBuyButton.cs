using UnityEngine;

/// <summary>
/// The unlock area of a locked level icon: in normal mode it buys the level for its price in coins
/// (unlockMoney) or tells the player the coins are too few; hard levels open by stars instead
/// (LevelSelect), so there it does nothing.
/// </summary>
public class LevelBuyButton : MonoBehaviour
{
	public LevelIcon icon;

	public void OnClick () {
		if (icon.inHardMode || !icon.islock) {
			return;
		}
		if (Main.PayMoeny (icon._data.unlockMoney, true, false)) {
			icon.UnlockSuccess ();
		} else {
			InfoWindowsCtrl.AddInfo (gameObject, "Not enough coins!?", string.Empty, true);
		}
	}
}
