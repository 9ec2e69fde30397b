/*
 * Numbered unlock-item keys. Values 3 to 7 match both names and numbers in GDEUnlockTypeDataKeys.
 */
using GameDataEditor;
using UnityEngine;

namespace GameDataEditor
{
    public enum GDEUnLockItemDataKeys
    {
        None = 0,
        IgnoreNullUnlockItem = 1,
        LotteryChanceUnlock = 2,
        WatchAd = 3,
        CoinAndDollar = 4,
        CoinAndWatchAd = 5,
        WatchAdAndDollar = 6,
        Gift = 7,
        Tip = 8
    }
}
