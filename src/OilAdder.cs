using UnityEngine;
using GameDataEditor;

/// <summary>
/// The car's fuel, kept in the user data (gameOil of MaxOil): in free ride and missions it runs
/// down while the gas pedal is held (decreaseOil, or its axis), a full tank in oilUseEmptyTime seconds,
/// and fills while it is released, an empty tank in oilAddTime seconds.
/// </summary>
public class OilAdder : MonoBehaviour
{
	static OilAdder sington;

	public bool decreaseOil;

	public static OilAdder GetSington()
	{
		if (sington == null)
			sington = new GameObject("OilAdder").AddComponent<OilAdder>();
		return sington;
	}

	/// <summary>
	/// Fuel left, in percent of a full tank.
	/// </summary>
	public float OilPesent()
	{
		GDEUserDataData user = Main.Sington().GetUserData();
		return user.MaxOil > 0f ? user.gameOil / user.MaxOil * 100f : 0f;
	}

	/// <summary>
	/// Adds percent of a full tank, up to full.
	/// </summary>
	public void WatchADsdPlayerLife(float percent)
	{
		GDEUserDataData user = Main.Sington().GetUserData();
		user.gameOil = Mathf.Clamp(user.gameOil + user.MaxOil * percent / 100f, 0f, user.MaxOil);
	}

	void Update()
	{
		// The pedal drives the gas axis, so a held axis is the pedal held too; it is read from the
		// input itself, as an empty tank zeroes the cross-platform axis while the pedal stays held.
		bool held = decreaseOil || Input.GetAxis("Vertical") > 0f;
		if (!(ModeInfo.GetSington().IsInFreeMode || ModeInfo.GetSington().IsInMissionMode))
			return;
		GDEUserDataData user = Main.Sington().GetUserData();
		if (held && user.gameOil > 0f && user.oilUseEmptyTime > 0f)
			user.gameOil = Mathf.Max(0f, user.gameOil - user.MaxOil / user.oilUseEmptyTime * Time.deltaTime);
		else if (!held && user.gameOil < user.MaxOil && user.oilAddTime > 0f)
			user.gameOil = Mathf.Min(user.MaxOil, user.gameOil + user.MaxOil / user.oilAddTime * Time.deltaTime);
	}
}
