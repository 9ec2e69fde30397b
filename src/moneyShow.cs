/*
 * Feeds NumberShowWithAnim with the player's money or gold from the user data, chosen by
 * _moneyType, and polls twice a second while enabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using GameDataEditor;

public class moneyShow : NumberShowWithAnim {

    public moneyType _moneyType;

    public enum moneyType
    {
        money,
        Gold,
    }

    override public void OnEnable() {
      base.OnEnable();
    }

    override public void OnDisable() {
      base.OnDisable();
    }

    override public IEnumerator DoUpdate() {

        // The value is read once immediately, so it appears on enable without waiting for the
        // first half-second.
        FreashCoins(GetData());
        while (true)
        {
            if (TimeManager.scale == 0)
            {
                // When TimeManager.scale is 0 the wait is counted in real seconds; otherwise
                // WaitForSeconds uses scaled game time.
                yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.5f));
            }
            else {
                yield return new WaitForSeconds(0.5f);
            }
            FreashCoins(GetData());
        }
    }

    public int GetData() {
        // Any type other than Gold falls back to money.
        if (_moneyType == moneyType.Gold)
          return Main.Sington().GetUserData().gold;
        
        return Main.Sington().GetUserData().money;
    }
}
