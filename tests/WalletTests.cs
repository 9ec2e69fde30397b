// Wallet and stock: Main's earn and pay for coins and gold, the balance check, and the stock
// rules of SellUnlockItems.
using GameDataEditor;
using Xunit;

public class WalletTests : GameTest
{
	static GDEUserDataData User { get { return Main.Sington ().GetUserData (); } }

	static GDEUnLockItemData Item (string key)
	{
		GDEUnLockItemData item;
		Assert.True (key.TryGetCustom (out item));
		return item;
	}

	[Fact]
	public void EarningAndPayingMoveTheBalances ()
	{
		// EarnMoney's second argument is true here, and it still adds plain coins, 2000 to 2500.
		// Its third argument picks gold.
		Main.EarnMoney (500, true, false);
		Assert.Equal (2500, User.money);
		// carUnlock2's price is 1500, shown by 2500 falling to 1000.
		Assert.True (Main.PayMoeny (Item ("carUnlock2"), true, false));
		Assert.Equal (1000, User.money);
		// Earning 5 gold takes the starting 20 to 25, and paying 25 gold leaves 0 while coins stay
		// at 1000.
		Main.EarnMoney (5, false, true);
		Assert.True (Main.PayMoeny (25, false, true));
		Assert.Equal (0, User.gold);
		Assert.Equal (1000, User.money);
	}

	[Fact]
	public void APaymentAboveTheBalanceIsRefusedAndChangesNothing ()
	{
		// 2001 is one over the starting 2000, so the check and the payment both fail and neither
		// balance moves.
		Assert.False (Main.CheckEnoughtMoney (2001, false));
		Assert.False (Main.PayMoeny (2001, true, false));
		Assert.Equal (2000, User.money);
		Assert.Equal (20, User.gold);
	}

	[Fact]
	public void GoldAndCoinsAreSeparateBalances ()
	{
		Assert.True (Main.CheckEnoughtMoney (100, false));
		// CheckEnoughtMoney's second argument picks gold: 100 coins is enough against 2000, but
		// 100 gold is not against 20.
		Assert.False (Main.CheckEnoughtMoney (100, true));
		Assert.False (Main.PayMoeny (100, false, true));
		Assert.Equal (2000, User.money);
		Main.EarnMoney (100, false, true);
		Assert.Equal (120, User.gold);
		Assert.Equal (2000, User.money);
	}

	[Fact]
	public void StockOfMinusOneStaysUnlimitedAndZeroIsSoldOut ()
	{
		GDEUnLockItemData unlimited = Item ("carUnlock2");
		// A stock of -1 is unlimited: selling leaves it at -1, and the item stays available.
		Main.SellUnlockItems (unlimited);
		Assert.Equal (-1, unlimited.goodCount);
		Assert.True (Main.CheckUnlockItemsAvailable (unlimited));

		GDEUnLockItemData once = Item ("cashPackUnlock2_FirstPurchase");
		Assert.True (Main.CheckUnlockItemsAvailable (once));
		Main.SellUnlockItems (once);
		Assert.Equal (0, once.goodCount);
		Assert.False (Main.CheckUnlockItemsAvailable (once));
		// Selling at 0 stock leaves the count at 0, not -1. The item is read back by key to show
		// that the stored value stayed at 0.
		Main.SellUnlockItems (once);
		Assert.Equal (0, Item ("cashPackUnlock2_FirstPurchase").goodCount);
	}

	[Fact]
	public void AFirstPurchaseLinkSellsTheLinkedItemToo ()
	{
		// Selling cashPackUnlock2 zeroes its own stock and its first-purchase link. The other
		// pack's link keeps its stock of 1.
		Main.SellUnlockItems (Item ("cashPackUnlock2"));
		Assert.Equal (0, Item ("cashPackUnlock2").goodCount);
		Assert.Equal (0, Item ("cashPackUnlock2_FirstPurchase").goodCount);
		Assert.Equal (1, Item ("cashPackUnlock3_FirstPurchase").goodCount);
	}
}
