/*
 * Declares a coin property interface and numbered unlock-type keys. A substring test for "Coin"
 * matches Coin, CoinAndDollar, CoinAndWatchAd and GoldAndCoin.
 */
using GameDataEditor;
using UnityEngine;

namespace GameDataEditor
{
    public interface IGDEPropertyCoin
    {
        int coin { get; set; }
    }

    public enum GDEUnlockTypeDataKeys
    {
        None = 0,
        Coin = 1,
        Dollar = 2,
        WatchAd = 3,
        CoinAndDollar = 4,
        CoinAndWatchAd = 5,
        WatchAdAndDollar = 6,
        Gift = 7,
        Gold = 8,
        GoldAndCoin = 9,
        GoldAndWatchAd = 10,
        GoldAndDollar = 11
    }
}
