/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
namespace GameDataEditor
{
	/// <summary>
	/// Maps readable field names to string keys of data entries: in each name the part before the
	/// first underscore groups the entry and the value is everything after it, so Car_car5 holds
	/// "car5" and Item_car1_Paint1 holds "car1_Paint1". Every field is public static and neither
	/// const nor readonly, so values are read at run time and any code can reassign one, which
	/// changes the key every later reader gets.
	/// </summary>
	public class  GDEItemKeys
	{
		/// <summary>
		/// Forty plain level keys follow, level1 through level40, each the lowercase word "level"
		/// plus its number with no padding, so under ordinal string ordering "level10" sorts
		/// between "level1" and "level2".
		/// </summary>
		public static string LevelData_level1 = "level1";
		public static string LevelData_level2 = "level2";
		public static string LevelData_level3 = "level3";
		public static string LevelData_level4 = "level4";
		public static string LevelData_level5 = "level5";
		public static string LevelData_level6 = "level6";
		public static string LevelData_level7 = "level7";
		public static string LevelData_level8 = "level8";
		public static string LevelData_level9 = "level9";
		public static string LevelData_level10 = "level10";
		public static string LevelData_level11 = "level11";
		public static string LevelData_level12 = "level12";
		public static string LevelData_level13 = "level13";
		public static string LevelData_level14 = "level14";
		public static string LevelData_level15 = "level15";
		public static string LevelData_level16 = "level16";
		public static string LevelData_level17 = "level17";
		public static string LevelData_level18 = "level18";
		public static string LevelData_level19 = "level19";
		/// <summary>
		/// level40 is the last plain level key; a key built as "level" + n for n above 40 matches
		/// no field here.
		/// </summary>
		public static string LevelData_level20 = "level20";
		public static string LevelData_level21 = "level21";
		public static string LevelData_level22 = "level22";
		public static string LevelData_level23 = "level23";
		public static string LevelData_level24 = "level24";
		public static string LevelData_level25 = "level25";
		public static string LevelData_level26 = "level26";
		public static string LevelData_level27 = "level27";
		public static string LevelData_level28 = "level28";
		public static string LevelData_level29 = "level29";
		public static string LevelData_level30 = "level30";
		public static string LevelData_level31 = "level31";
		public static string LevelData_level32 = "level32";
		public static string LevelData_level33 = "level33";
		public static string LevelData_level34 = "level34";
		public static string LevelData_level35 = "level35";
		public static string LevelData_level36 = "level36";
		public static string LevelData_level37 = "level37";
		public static string LevelData_level38 = "level38";
		public static string LevelData_level39 = "level39";
		public static string LevelData_level40 = "level40";
		/// <summary>
		/// The hard-level keys start with a capital H and run Hardlevel1 to Hardlevel12; C# string
		/// equality is case-sensitive, so "hardlevel1" would be a different key.
		/// </summary>
		public static string LevelData_Hardlevel1 = "Hardlevel1";
		public static string LevelData_Hardlevel2 = "Hardlevel2";
		public static string LevelData_Hardlevel3 = "Hardlevel3";
		public static string LevelData_Hardlevel4 = "Hardlevel4";
		public static string LevelData_Hardlevel5 = "Hardlevel5";
		public static string LevelData_Hardlevel6 = "Hardlevel6";
		public static string LevelData_Hardlevel7 = "Hardlevel7";
		public static string LevelData_Hardlevel8 = "Hardlevel8";
		public static string LevelData_Hardlevel9 = "Hardlevel9";
		public static string LevelData_Hardlevel10 = "Hardlevel10";
		public static string LevelData_Hardlevel11 = "Hardlevel11";
		public static string LevelData_Hardlevel12 = "Hardlevel12";
		/// <summary>
		/// The eleven car keys are declared in the order car5, car6, car10, car3, car4, car2, car8,
		/// car7, car9, car11, car1, not numerically, so a list copied in this order starts with
		/// car5.
		/// </summary>
		public static string Car_car5 = "car5";
		public static string Car_car6 = "car6";
		public static string Car_car10 = "car10";
		public static string Car_car3 = "car3";
		public static string Car_car4 = "car4";
		public static string Car_car2 = "car2";
		public static string Car_car8 = "car8";
		public static string Car_car7 = "car7";
		public static string Car_car9 = "car9";
		public static string Car_car11 = "car11";
		/// <summary>
		/// car1 is the last car key declared, although the per-car item keys below begin with the
		/// car1 block.
		/// </summary>
		public static string Car_car1 = "car1";
		/// <summary>
		/// Item keys come in blocks of fifteen per car, five Paint, five Borad and five Wheel
		/// numbered 1 to 5, for eleven cars and 165 keys in all; each value joins the car key and
		/// the part with an underscore, so car1 plus Paint1 gives "car1_Paint1".
		/// </summary>
		public static string Item_car1_Paint1 = "car1_Paint1";
		public static string Item_car1_Paint2 = "car1_Paint2";
		public static string Item_car1_Paint3 = "car1_Paint3";
		public static string Item_car1_Paint4 = "car1_Paint4";
		public static string Item_car1_Paint5 = "car1_Paint5";
		/// <summary>
		/// The Borad keys are spelled exactly as shown; "car1_Board1" would be a different string
		/// and match none of these fields.
		/// </summary>
		public static string Item_car1_Borad1 = "car1_Borad1";
		public static string Item_car1_Borad2 = "car1_Borad2";
		public static string Item_car1_Borad3 = "car1_Borad3";
		public static string Item_car1_Borad4 = "car1_Borad4";
		public static string Item_car1_Borad5 = "car1_Borad5";
		/// <summary>
		/// Wheel keys close each car's block, and the next block opens with the following car's
		/// Paint1, so the item blocks run in car-number order, unlike the car keys above.
		/// </summary>
		public static string Item_car1_Wheel1 = "car1_Wheel1";
		public static string Item_car1_Wheel2 = "car1_Wheel2";
		public static string Item_car1_Wheel3 = "car1_Wheel3";
		public static string Item_car1_Wheel4 = "car1_Wheel4";
		public static string Item_car1_Wheel5 = "car1_Wheel5";
		/// <summary>
		/// With GDEItemData's saved-key pattern, an item loaded under "car2_Paint1" stores its icon
		/// under "car2_Paint1_icon"; because the item key already holds an underscore, splitting
		/// that saved key on "_" yields three pieces, not two.
		/// </summary>
		public static string Item_car2_Paint1 = "car2_Paint1";
		public static string Item_car2_Paint2 = "car2_Paint2";
		public static string Item_car2_Paint3 = "car2_Paint3";
		public static string Item_car2_Paint4 = "car2_Paint4";
		public static string Item_car2_Paint5 = "car2_Paint5";
		public static string Item_car2_Borad1 = "car2_Borad1";
		public static string Item_car2_Borad2 = "car2_Borad2";
		public static string Item_car2_Borad3 = "car2_Borad3";
		public static string Item_car2_Borad4 = "car2_Borad4";
		public static string Item_car2_Borad5 = "car2_Borad5";
		public static string Item_car2_Wheel1 = "car2_Wheel1";
		public static string Item_car2_Wheel2 = "car2_Wheel2";
		public static string Item_car2_Wheel3 = "car2_Wheel3";
		public static string Item_car2_Wheel4 = "car2_Wheel4";
		public static string Item_car2_Wheel5 = "car2_Wheel5";
		public static string Item_car3_Paint1 = "car3_Paint1";
		public static string Item_car3_Paint2 = "car3_Paint2";
		public static string Item_car3_Paint3 = "car3_Paint3";
		public static string Item_car3_Paint4 = "car3_Paint4";
		public static string Item_car3_Paint5 = "car3_Paint5";
		public static string Item_car3_Borad1 = "car3_Borad1";
		public static string Item_car3_Borad2 = "car3_Borad2";
		public static string Item_car3_Borad3 = "car3_Borad3";
		public static string Item_car3_Borad4 = "car3_Borad4";
		public static string Item_car3_Borad5 = "car3_Borad5";
		public static string Item_car3_Wheel1 = "car3_Wheel1";
		public static string Item_car3_Wheel2 = "car3_Wheel2";
		public static string Item_car3_Wheel3 = "car3_Wheel3";
		public static string Item_car3_Wheel4 = "car3_Wheel4";
		public static string Item_car3_Wheel5 = "car3_Wheel5";
		public static string Item_car4_Paint1 = "car4_Paint1";
		public static string Item_car4_Paint2 = "car4_Paint2";
		public static string Item_car4_Paint3 = "car4_Paint3";
		public static string Item_car4_Paint4 = "car4_Paint4";
		public static string Item_car4_Paint5 = "car4_Paint5";
		public static string Item_car4_Borad1 = "car4_Borad1";
		public static string Item_car4_Borad2 = "car4_Borad2";
		public static string Item_car4_Borad3 = "car4_Borad3";
		public static string Item_car4_Borad4 = "car4_Borad4";
		public static string Item_car4_Borad5 = "car4_Borad5";
		public static string Item_car4_Wheel1 = "car4_Wheel1";
		public static string Item_car4_Wheel2 = "car4_Wheel2";
		public static string Item_car4_Wheel3 = "car4_Wheel3";
		public static string Item_car4_Wheel4 = "car4_Wheel4";
		public static string Item_car4_Wheel5 = "car4_Wheel5";
		/// <summary>
		/// The car5 block is the fifth item block here, though car5 is the first car key declared
		/// above.
		/// </summary>
		public static string Item_car5_Paint1 = "car5_Paint1";
		public static string Item_car5_Paint2 = "car5_Paint2";
		public static string Item_car5_Paint3 = "car5_Paint3";
		public static string Item_car5_Paint4 = "car5_Paint4";
		public static string Item_car5_Paint5 = "car5_Paint5";
		public static string Item_car5_Borad1 = "car5_Borad1";
		public static string Item_car5_Borad2 = "car5_Borad2";
		public static string Item_car5_Borad3 = "car5_Borad3";
		public static string Item_car5_Borad4 = "car5_Borad4";
		public static string Item_car5_Borad5 = "car5_Borad5";
		public static string Item_car5_Wheel1 = "car5_Wheel1";
		public static string Item_car5_Wheel2 = "car5_Wheel2";
		public static string Item_car5_Wheel3 = "car5_Wheel3";
		public static string Item_car5_Wheel4 = "car5_Wheel4";
		public static string Item_car5_Wheel5 = "car5_Wheel5";
		public static string Item_car6_Paint1 = "car6_Paint1";
		public static string Item_car6_Paint2 = "car6_Paint2";
		public static string Item_car6_Paint3 = "car6_Paint3";
		public static string Item_car6_Paint4 = "car6_Paint4";
		public static string Item_car6_Paint5 = "car6_Paint5";
		public static string Item_car6_Borad1 = "car6_Borad1";
		public static string Item_car6_Borad2 = "car6_Borad2";
		public static string Item_car6_Borad3 = "car6_Borad3";
		public static string Item_car6_Borad4 = "car6_Borad4";
		public static string Item_car6_Borad5 = "car6_Borad5";
		public static string Item_car6_Wheel1 = "car6_Wheel1";
		public static string Item_car6_Wheel2 = "car6_Wheel2";
		public static string Item_car6_Wheel3 = "car6_Wheel3";
		public static string Item_car6_Wheel4 = "car6_Wheel4";
		public static string Item_car6_Wheel5 = "car6_Wheel5";
		public static string Item_car7_Paint1 = "car7_Paint1";
		public static string Item_car7_Paint2 = "car7_Paint2";
		public static string Item_car7_Paint3 = "car7_Paint3";
		public static string Item_car7_Paint4 = "car7_Paint4";
		public static string Item_car7_Paint5 = "car7_Paint5";
		public static string Item_car7_Borad1 = "car7_Borad1";
		public static string Item_car7_Borad2 = "car7_Borad2";
		public static string Item_car7_Borad3 = "car7_Borad3";
		public static string Item_car7_Borad4 = "car7_Borad4";
		public static string Item_car7_Borad5 = "car7_Borad5";
		public static string Item_car7_Wheel1 = "car7_Wheel1";
		public static string Item_car7_Wheel2 = "car7_Wheel2";
		public static string Item_car7_Wheel3 = "car7_Wheel3";
		public static string Item_car7_Wheel4 = "car7_Wheel4";
		public static string Item_car7_Wheel5 = "car7_Wheel5";
		public static string Item_car8_Paint1 = "car8_Paint1";
		public static string Item_car8_Paint2 = "car8_Paint2";
		public static string Item_car8_Paint3 = "car8_Paint3";
		public static string Item_car8_Paint4 = "car8_Paint4";
		public static string Item_car8_Paint5 = "car8_Paint5";
		public static string Item_car8_Borad1 = "car8_Borad1";
		public static string Item_car8_Borad2 = "car8_Borad2";
		public static string Item_car8_Borad3 = "car8_Borad3";
		public static string Item_car8_Borad4 = "car8_Borad4";
		public static string Item_car8_Borad5 = "car8_Borad5";
		public static string Item_car8_Wheel1 = "car8_Wheel1";
		public static string Item_car8_Wheel2 = "car8_Wheel2";
		public static string Item_car8_Wheel3 = "car8_Wheel3";
		public static string Item_car8_Wheel4 = "car8_Wheel4";
		public static string Item_car8_Wheel5 = "car8_Wheel5";
		public static string Item_car9_Paint1 = "car9_Paint1";
		public static string Item_car9_Paint2 = "car9_Paint2";
		public static string Item_car9_Paint3 = "car9_Paint3";
		public static string Item_car9_Paint4 = "car9_Paint4";
		public static string Item_car9_Paint5 = "car9_Paint5";
		public static string Item_car9_Borad1 = "car9_Borad1";
		public static string Item_car9_Borad2 = "car9_Borad2";
		public static string Item_car9_Borad3 = "car9_Borad3";
		public static string Item_car9_Borad4 = "car9_Borad4";
		public static string Item_car9_Borad5 = "car9_Borad5";
		public static string Item_car9_Wheel1 = "car9_Wheel1";
		public static string Item_car9_Wheel2 = "car9_Wheel2";
		public static string Item_car9_Wheel3 = "car9_Wheel3";
		public static string Item_car9_Wheel4 = "car9_Wheel4";
		public static string Item_car9_Wheel5 = "car9_Wheel5";
		/// <summary>
		/// From car10 on, the car part has two digits, so "car10_Paint1" and "car1_Paint1" both
		/// start with "car1" and a prefix test on "car1" alone matches both blocks.
		/// </summary>
		public static string Item_car10_Paint1 = "car10_Paint1";
		public static string Item_car10_Paint2 = "car10_Paint2";
		public static string Item_car10_Paint3 = "car10_Paint3";
		public static string Item_car10_Paint4 = "car10_Paint4";
		public static string Item_car10_Paint5 = "car10_Paint5";
		public static string Item_car10_Borad1 = "car10_Borad1";
		public static string Item_car10_Borad2 = "car10_Borad2";
		public static string Item_car10_Borad3 = "car10_Borad3";
		public static string Item_car10_Borad4 = "car10_Borad4";
		public static string Item_car10_Borad5 = "car10_Borad5";
		public static string Item_car10_Wheel1 = "car10_Wheel1";
		public static string Item_car10_Wheel2 = "car10_Wheel2";
		public static string Item_car10_Wheel3 = "car10_Wheel3";
		public static string Item_car10_Wheel4 = "car10_Wheel4";
		public static string Item_car10_Wheel5 = "car10_Wheel5";
		/// <summary>
		/// The car11 block ends the item keys at car11_Wheel5, the 165th item key.
		/// </summary>
		public static string Item_car11_Paint1 = "car11_Paint1";
		public static string Item_car11_Paint2 = "car11_Paint2";
		public static string Item_car11_Paint3 = "car11_Paint3";
		public static string Item_car11_Paint4 = "car11_Paint4";
		public static string Item_car11_Paint5 = "car11_Paint5";
		public static string Item_car11_Borad1 = "car11_Borad1";
		public static string Item_car11_Borad2 = "car11_Borad2";
		public static string Item_car11_Borad3 = "car11_Borad3";
		public static string Item_car11_Borad4 = "car11_Borad4";
		public static string Item_car11_Borad5 = "car11_Borad5";
		public static string Item_car11_Wheel1 = "car11_Wheel1";
		public static string Item_car11_Wheel2 = "car11_Wheel2";
		public static string Item_car11_Wheel3 = "car11_Wheel3";
		public static string Item_car11_Wheel4 = "car11_Wheel4";
		public static string Item_car11_Wheel5 = "car11_Wheel5";
		/// <summary>
		/// UserData_UserData is the only key in its group; its prefix and its value are the same
		/// word.
		/// </summary>
		public static string UserData_UserData = "UserData";
		/// <summary>
		/// Four scene keys, scene1 through scene4, lowercase with no padding.
		/// </summary>
		public static string SceneData_scene1 = "scene1";
		public static string SceneData_scene2 = "scene2";
		public static string SceneData_scene3 = "scene3";
		public static string SceneData_scene4 = "scene4";
		/// <summary>
		/// Eleven unlock-type keys follow; combined names such as "CoinAndDollar" are strings of
		/// their own, not built from "Coin" and "Dollar", so a comparison needs the full combined
		/// value.
		/// </summary>
		public static string UnlockType_Coin = "Coin";
		public static string UnlockType_Dollar = "Dollar";
		public static string UnlockType_WatchAd = "WatchAd";
		public static string UnlockType_CoinAndDollar = "CoinAndDollar";
		public static string UnlockType_CoinAndWatchAd = "CoinAndWatchAd";
		public static string UnlockType_WatchAdAndDollar = "WatchAdAndDollar";
		/// <summary>
		/// Gift and Gold each stand alone, and Gold then appears in three combined keys:
		/// GoldAndCoin, GoldAndWatchAd and GoldAndDollar.
		/// </summary>
		public static string UnlockType_Gift = "Gift";
		public static string UnlockType_Gold = "Gold";
		public static string UnlockType_GoldAndCoin = "GoldAndCoin";
		public static string UnlockType_GoldAndWatchAd = "GoldAndWatchAd";
		public static string UnlockType_GoldAndDollar = "GoldAndDollar";
		/// <summary>
		/// The UnLockItem group holds fifty-one keys, opening with four scene unlocks numbered 1 to
		/// 4, the same range as the scene keys.
		/// </summary>
		public static string UnLockItem_sceneUnlock1 = "sceneUnlock1";
		public static string UnLockItem_sceneUnlock2 = "sceneUnlock2";
		public static string UnLockItem_sceneUnlock3 = "sceneUnlock3";
		public static string UnLockItem_sceneUnlock4 = "sceneUnlock4";
		/// <summary>
		/// Cash-pack unlock keys run 1 to 5; only 2 through 5 have a companion key with the suffix
		/// "_FirstPurchase".
		/// </summary>
		public static string UnLockItem_cashPackUnlock1 = "cashPackUnlock1";
		public static string UnLockItem_cashPackUnlock2 = "cashPackUnlock2";
		/// <summary>
		/// The "_FirstPurchase" values keep their own underscore, so
		/// "cashPackUnlock2_FirstPurchase" starts with "cashPackUnlock2" and a prefix test on the
		/// shorter key matches both.
		/// </summary>
		public static string UnLockItem_cashPackUnlock2_FirstPurchase = "cashPackUnlock2_FirstPurchase";
		public static string UnLockItem_cashPackUnlock3 = "cashPackUnlock3";
		public static string UnLockItem_cashPackUnlock3_FirstPurchase = "cashPackUnlock3_FirstPurchase";
		public static string UnLockItem_cashPackUnlock4 = "cashPackUnlock4";
		public static string UnLockItem_cashPackUnlock4_FirstPurchase = "cashPackUnlock4_FirstPurchase";
		public static string UnLockItem_cashPackUnlock5 = "cashPackUnlock5";
		public static string UnLockItem_cashPackUnlock5_FirstPurchase = "cashPackUnlock5_FirstPurchase";
		/// <summary>
		/// specialOfferPack and its "_FirstPurchase" companion follow the same two-key pattern as
		/// the cash packs.
		/// </summary>
		public static string UnLockItem_specialOfferPack = "specialOfferPack";
		public static string UnLockItem_specialOfferPack_FirstPurchase = "specialOfferPack_FirstPurchase";
		/// <summary>
		/// Eleven car-unlock keys, carUnlock1 to carUnlock11, the same count as the car keys,
		/// declared here in numeric order; "carUnlock10" and "carUnlock11" both start with
		/// "carUnlock1".
		/// </summary>
		public static string UnLockItem_carUnlock1 = "carUnlock1";
		public static string UnLockItem_carUnlock2 = "carUnlock2";
		public static string UnLockItem_carUnlock3 = "carUnlock3";
		public static string UnLockItem_carUnlock4 = "carUnlock4";
		public static string UnLockItem_carUnlock5 = "carUnlock5";
		public static string UnLockItem_carUnlock6 = "carUnlock6";
		public static string UnLockItem_carUnlock7 = "carUnlock7";
		public static string UnLockItem_carUnlock8 = "carUnlock8";
		public static string UnLockItem_carUnlock9 = "carUnlock9";
		public static string UnLockItem_carUnlock10 = "carUnlock10";
		public static string UnLockItem_carUnlock11 = "carUnlock11";
		/// <summary>
		/// Paint, wheel and board unlocks each have a single key with no car number; this group
		/// writes "Board" while the item keys write "Borad", and the two spellings are different
		/// strings.
		/// </summary>
		public static string UnLockItem_carPaintUnlock = "carPaintUnlock";
		public static string UnLockItem_carWheelUnlock = "carWheelUnlock";
		public static string UnLockItem_carBoardUnlock = "carBoardUnlock";
		/// <summary>
		/// carUpgrade and the two keys after it are single entries with no numbered series.
		/// </summary>
		public static string UnLockItem_carUpgrade = "carUpgrade";
		public static string UnLockItem_IgnoreNullUnlockItem = "IgnoreNullUnlockItem";
		/// <summary>
		/// Two lottery unlock keys, LotteryChanceUnlock and LotteryRemoveAdUnlock, come before the
		/// reward series.
		/// </summary>
		public static string UnLockItem_LotteryChanceUnlock = "LotteryChanceUnlock";
		public static string UnLockItem_LotteryRemoveAdUnlock = "LotteryRemoveAdUnlock";
		/// <summary>
		/// Ten LotteryRewardCoin keys follow; the number is part of the string, so
		/// "LotteryRewardCoin500" and "LotteryRewardCoin5000" are distinct keys even though one
		/// begins with the other.
		/// </summary>
		public static string UnLockItem_LotteryRewardCoin500 = "LotteryRewardCoin500";
		public static string UnLockItem_LotteryRewardCoin1000 = "LotteryRewardCoin1000";
		public static string UnLockItem_LotteryRewardCoin1500 = "LotteryRewardCoin1500";
		public static string UnLockItem_LotteryRewardCoin2000 = "LotteryRewardCoin2000";
		public static string UnLockItem_LotteryRewardCoin2500 = "LotteryRewardCoin2500";
		public static string UnLockItem_LotteryRewardCoin3000 = "LotteryRewardCoin3000";
		public static string UnLockItem_LotteryRewardCoin3500 = "LotteryRewardCoin3500";
		public static string UnLockItem_LotteryRewardCoin4000 = "LotteryRewardCoin4000";
		public static string UnLockItem_LotteryRewardCoin5000 = "LotteryRewardCoin5000";
		public static string UnLockItem_LotteryRewardCoin5800 = "LotteryRewardCoin5800";
		/// <summary>
		/// Eight special-offer unlock items numbered 1 to 8 close the UnLockItem group.
		/// </summary>
		public static string UnLockItem_specialOfferUnlockItem1 = "specialOfferUnlockItem1";
		public static string UnLockItem_specialOfferUnlockItem2 = "specialOfferUnlockItem2";
		public static string UnLockItem_specialOfferUnlockItem3 = "specialOfferUnlockItem3";
		public static string UnLockItem_specialOfferUnlockItem4 = "specialOfferUnlockItem4";
		public static string UnLockItem_specialOfferUnlockItem5 = "specialOfferUnlockItem5";
		public static string UnLockItem_specialOfferUnlockItem6 = "specialOfferUnlockItem6";
		public static string UnLockItem_specialOfferUnlockItem7 = "specialOfferUnlockItem7";
		public static string UnLockItem_specialOfferUnlockItem8 = "specialOfferUnlockItem8";
		/// <summary>
		/// Ten item-type keys, each a capitalised word or compound such as "CashPack", equal to the
		/// part after "ItemType_".
		/// </summary>
		public static string ItemType_Vehicle = "Vehicle";
		public static string ItemType_Wheel = "Wheel";
		public static string ItemType_Board = "Board";
		public static string ItemType_Paint = "Paint";
		public static string ItemType_Scene = "Scene";
		public static string ItemType_CashPack = "CashPack";
		public static string ItemType_GameMode = "GameMode";
		public static string ItemType_LotteryChance = "LotteryChance";
		public static string ItemType_SpecialOffer = "SpecialOffer";
		public static string ItemType_RemoveAd = "RemoveAd";
		/// <summary>
		/// Eighteen lottery keys, Lottery1 to Lottery18, with an uppercase L, unlike the lowercase
		/// level and scene keys.
		/// </summary>
		public static string Lottery_Lottery1 = "Lottery1";
		public static string Lottery_Lottery2 = "Lottery2";
		public static string Lottery_Lottery3 = "Lottery3";
		public static string Lottery_Lottery4 = "Lottery4";
		public static string Lottery_Lottery5 = "Lottery5";
		public static string Lottery_Lottery6 = "Lottery6";
		public static string Lottery_Lottery7 = "Lottery7";
		public static string Lottery_Lottery8 = "Lottery8";
		public static string Lottery_Lottery9 = "Lottery9";
		public static string Lottery_Lottery10 = "Lottery10";
		public static string Lottery_Lottery11 = "Lottery11";
		public static string Lottery_Lottery12 = "Lottery12";
		public static string Lottery_Lottery13 = "Lottery13";
		public static string Lottery_Lottery14 = "Lottery14";
		public static string Lottery_Lottery15 = "Lottery15";
		public static string Lottery_Lottery16 = "Lottery16";
		public static string Lottery_Lottery17 = "Lottery17";
		public static string Lottery_Lottery18 = "Lottery18";
		/// <summary>
		/// Eight special-offer keys whose numbers run 1 to 4 and then 7 to 10, so a loop building
		/// "offer" + n for n from 1 to 8 would produce "offer5" and "offer6", which no field here
		/// holds, and never reach "offer9" or "offer10".
		/// </summary>
		public static string SpecialOffer_offer1 = "offer1";
		public static string SpecialOffer_offer2 = "offer2";
		public static string SpecialOffer_offer3 = "offer3";
		public static string SpecialOffer_offer4 = "offer4";
		public static string SpecialOffer_offer7 = "offer7";
		public static string SpecialOffer_offer8 = "offer8";
		public static string SpecialOffer_offer9 = "offer9";
		public static string SpecialOffer_offer10 = "offer10";

	}
}
