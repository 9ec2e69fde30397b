/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// A price and stock rule, shared by every item that names it. goodCount is the stock: -1 is
	/// unlimited, 0 sold out. firstPurchaseUnlock is the key of a linked rule, not the rule itself.
	/// </summary>
	[System.Serializable]
	public class GDEUnLockItemData : IGDEData, IGDEPropertyCoin, IGDEPropertyFirstPurchaseIcon, IGDEPropertyFirstPurchaseUnlock, IGDEPropertyGold, IGDEPropertyGoodCount, IGDEPropertyInfo, IGDEPropertyItemType, IGDEPropertyPurchaseId, IGDEPropertyUnlockType, IGDEPropertyUsd
	{
		/// <summary>
		/// The backing fields are filled through out parameters by the Load and Reset_ methods,
		/// which bypass the setters. Only Reset_itemType and Reset_unlockType assign through a
		/// property and so can trigger a SetCustom.
		/// </summary>
		[SerializeField]
		private int _coin;
		[SerializeField]
		private int _gold;
		[SerializeField]
		private int _goodCount;
		/// <summary>
		/// usd and purchaseId are kept as strings and never parsed or checked in this class.
		/// </summary>
		[SerializeField]
		private string _usd;
		[SerializeField]
		private string _purchaseId;
		[SerializeField]
		private string _info;
		[SerializeField]
		private string _firstPurchaseIcon;
		/// <summary>
		/// This holds the key of another entry as text. LoadFromDict copies it with TryGetString
		/// and never resolves it, unlike itemType and unlockType.
		/// </summary>
		[SerializeField]
		private string _firstPurchaseUnlock;
		/// <summary>
		/// Both references appear in the dictionary only as key strings. They become objects
		/// through DataDictionary.TryGetCustom during loading and in their Reset_ methods.
		/// </summary>
		[SerializeField]
		private GDEItemTypeData _itemType;
		[SerializeField]
		private GDEUnlockTypeData _unlockType;


		/// <summary>
		/// The key stays empty until a Load method assigns it, and every saved key below is built
		/// from it.
		/// </summary>
		public GDEUnLockItemData()
		{
			_key = string.Empty;
		}

		public GDEUnLockItemData(string key)
		{
			_key = key;

		}

		/// <summary>
		/// These names are used both as dictionary entry names and as saved-key suffixes. For
		/// example, key "Item2" with goodCountKey gives "Item2_goodCount". Renaming one stops old
		/// saved values from being found.
		/// </summary>
		private static string coinKey = "coin";
		private static string goldKey = "gold";
		private static string goodCountKey = "goodCount";
		private static string usdKey = "usd";
		private static string purchaseIdKey = "purchaseId";
		private static string infoKey = "info";
		private static string firstPurchaseIconKey = "firstPurchaseIcon";
		private static string firstPurchaseUnlockKey = "firstPurchaseUnlock";
		private static string itemTypeKey = "itemType";
		private static string unlockTypeKey = "unlockType";
		public int coin
		{
			get
			{
				return _coin;
			}
			set
			{
				if (_coin != value)
				{
					_coin = value;
					GDEDataManager.SetInt(_key + "_" + coinKey, _coin);
				}
			}
		}

		public int gold
		{
			get
			{
				return _gold;
			}
			set
			{
				if (_gold != value)
				{
					_gold = value;
					GDEDataManager.SetInt(_key + "_" + goldKey, _gold);
				}
			}
		}

		/// <summary>
		/// Main.SellUnlockItems lowers it by one per sale unless it is -1.
		/// </summary>
		public int goodCount
		{
			// The setter has no range check. -1, 0 and negative counts are stored and persisted
			// like any other value.
			get
			{
				return _goodCount;
			}
			set
			{
				if (_goodCount != value)
				{
					_goodCount = value;
					GDEDataManager.SetInt(_key + "_" + goodCountKey, _goodCount);
				}
			}
		}

		public string usd
		{
			get
			{
				return _usd;
			}
			// String != compares by value, so assigning an equal string causes no write.
			set
			{
				if (_usd != value)
				{
					_usd = value;
					GDEDataManager.SetString(_key + "_" + usdKey, _usd);
				}
			}
		}

		public string purchaseId
		{
			get
			{
				return _purchaseId;
			}
			set
			{
				if (_purchaseId != value)
				{
					_purchaseId = value;
					GDEDataManager.SetString(_key + "_" + purchaseIdKey, _purchaseId);
				}
			}
		}

		public string info
		{
			get
			{
				return _info;
			}
			set
			{
				if (_info != value)
				{
					_info = value;
					GDEDataManager.SetString(_key + "_" + infoKey, _info);
				}
			}
		}

		public string firstPurchaseIcon
		{
			get
			{
				return _firstPurchaseIcon;
			}
			set
			{
				if (_firstPurchaseIcon != value)
				{
					_firstPurchaseIcon = value;
					GDEDataManager.SetString(_key + "_" + firstPurchaseIconKey, _firstPurchaseIcon);
				}
			}
		}

		public string firstPurchaseUnlock
		{
			get
			{
				return _firstPurchaseUnlock;
			}
			set
			{
				if (_firstPurchaseUnlock != value)
				{
					_firstPurchaseUnlock = value;
					GDEDataManager.SetString(_key + "_" + firstPurchaseUnlockKey, _firstPurchaseUnlock);
				}
			}
		}

		public GDEItemTypeData itemType
		{
			get
			{
				return _itemType;
			}
			// The reference is persisted with SetCustom rather than SetString, even though the
			// dictionary stores it as a key string.
			set
			{
				if (_itemType != value)
				{
					_itemType = value;
					GDEDataManager.SetCustom<GDEItemTypeData>(_key + "_" + itemTypeKey, _itemType);
				}
			}
		}

		public GDEUnlockTypeData unlockType
		{
			get
			{
				return _unlockType;
			}
			set
			{
				if (_unlockType != value)
				{
					_unlockType = value;
					GDEDataManager.SetCustom<GDEUnlockTypeData>(_key + "_" + unlockTypeKey, _unlockType);
				}
			}
		}

		/// <summary>
		/// The load follows the same two layers as the other data classes: the dictionary first,
		/// then the saved data over it. The difference is that two fields need a lookup step before
		/// the saved layer.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
			}
			else
			{
				dict.TryGetInt(coinKey, out _coin);
				dict.TryGetInt(goldKey, out _gold);
				dict.TryGetInt(goodCountKey, out _goodCount);
				dict.TryGetString(usdKey, out _usd);
				dict.TryGetString(purchaseIdKey, out _purchaseId);
				dict.TryGetString(infoKey, out _info);
				dict.TryGetString(firstPurchaseIconKey, out _firstPurchaseIcon);
				dict.TryGetString(firstPurchaseUnlockKey, out _firstPurchaseUnlock);
				// itemType is resolved from its key string through DataDictionary. unlockType
				// below is resolved the same way.
				string tempStr_itemType;
				dict.TryGetString(itemTypeKey, out tempStr_itemType);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_itemType, out _itemType);
				string tempStr_unlockType;
				dict.TryGetString(unlockTypeKey, out tempStr_unlockType);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_unlockType, out _unlockType);
				// This runs last so each value just read, including the resolved references,
				// becomes the fallback for the saved lookup.
				LoadFromSavedData(dataKey);
			}

		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;
			_coin = GDEDataManager.GetInt(_key + "_" + coinKey, _coin);
			_gold = GDEDataManager.GetInt(_key + "_" + goldKey, _gold);
			_goodCount = GDEDataManager.GetInt(_key + "_" + goodCountKey, _goodCount);
			_usd = GDEDataManager.GetString(_key + "_" + usdKey, _usd);
			_purchaseId = GDEDataManager.GetString(_key + "_" + purchaseIdKey, _purchaseId);
			_info = GDEDataManager.GetString(_key + "_" + infoKey, _info);
			_firstPurchaseIcon = GDEDataManager.GetString(_key + "_" + firstPurchaseIconKey, _firstPurchaseIcon);
			_firstPurchaseUnlock = GDEDataManager.GetString(_key + "_" + firstPurchaseUnlockKey, _firstPurchaseUnlock);
			_itemType = GDEDataManager.GetCustom<GDEItemTypeData>(_key + "_" + itemTypeKey, _itemType);
			// Each current field is passed as the fallback. Called without LoadFromDict, this
			// keeps the in-memory values as the fallbacks.
			_unlockType = GDEDataManager.GetCustom<GDEUnlockTypeData>(_key + "_" + unlockTypeKey, _unlockType);
		}

		/// <summary>
		/// Reset_ methods for plain fields reset the stored value, take a fresh Get of the entry
		/// and re-read that one field through out, so no setter runs.
		/// </summary>
		public void Reset_coin()
		{
			GDEDataManager.ResetToDefault(_key, coinKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(coinKey, out _coin);
		}

		public void Reset_gold()
		{
			GDEDataManager.ResetToDefault(_key, goldKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(goldKey, out _gold);
		}

		public void Reset_goodCount()
		{
			GDEDataManager.ResetToDefault(_key, goodCountKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(goodCountKey, out _goodCount);
		}

		public void Reset_usd()
		{
			GDEDataManager.ResetToDefault(_key, usdKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(usdKey, out _usd);
		}

		public void Reset_purchaseId()
		{
			GDEDataManager.ResetToDefault(_key, purchaseIdKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(purchaseIdKey, out _purchaseId);
		}

		public void Reset_info()
		{
			GDEDataManager.ResetToDefault(_key, infoKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(infoKey, out _info);
		}

		public void Reset_firstPurchaseIcon()
		{
			GDEDataManager.ResetToDefault(_key, firstPurchaseIconKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(firstPurchaseIconKey, out _firstPurchaseIcon);
		}

		public void Reset_firstPurchaseUnlock()
		{
			GDEDataManager.ResetToDefault(_key, firstPurchaseUnlockKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(firstPurchaseUnlockKey, out _firstPurchaseUnlock);
		}

		/// <summary>
		/// This runs in a set order: reset the stored entry, re-read its key string from a fresh
		/// Get, resolve that key through DataDictionary, then reload from saved data through the
		/// property. Because it goes through the setter, a differing object is written back with
		/// SetCustom.
		/// </summary>
		public void Reset_itemType()
		{
			GDEDataManager.ResetToDefault(_key, itemTypeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_itemType;
			dict.TryGetString(itemTypeKey, out tempStr_itemType);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_itemType, out _itemType);
			itemType = GDEDataManager.GetCustom<GDEItemTypeData>(_key + "_" + itemTypeKey, _itemType);
			// The referenced type object gets its own ResetAll, which resets the object itself.
			// The null check skips this when no type was resolved.
			if (_itemType != null)
			{
				_itemType.ResetAll();
			}
		}

		/// <summary>
		/// This follows the same steps as Reset_itemType, for the unlock type reference.
		/// </summary>
		public void Reset_unlockType()
		{
			GDEDataManager.ResetToDefault(_key, unlockTypeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_unlockType;
			dict.TryGetString(unlockTypeKey, out tempStr_unlockType);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_unlockType, out _unlockType);
			unlockType = GDEDataManager.GetCustom<GDEUnlockTypeData>(_key + "_" + unlockTypeKey, _unlockType);
			if (_unlockType != null)
			{
				_unlockType.ResetAll();
			}
		}

		/// <summary>
		/// All ten fields are reset in the manager first. Reset_itemType and Reset_unlockType then
		/// run so that the two referenced objects are reset as well.
		/// </summary>
		public void ResetAll()
		{
			GDEDataManager.ResetToDefault(_key, coinKey);
			GDEDataManager.ResetToDefault(_key, goldKey);
			GDEDataManager.ResetToDefault(_key, goodCountKey);
			GDEDataManager.ResetToDefault(_key, usdKey);
			GDEDataManager.ResetToDefault(_key, purchaseIdKey);
			GDEDataManager.ResetToDefault(_key, infoKey);
			GDEDataManager.ResetToDefault(_key, firstPurchaseIconKey);
			GDEDataManager.ResetToDefault(_key, firstPurchaseUnlockKey);
			GDEDataManager.ResetToDefault(_key, itemTypeKey);
			GDEDataManager.ResetToDefault(_key, unlockTypeKey);
			Reset_itemType();
			Reset_unlockType();
			// LoadFromDict runs last, so every field, references included, comes from a fresh load
			// of _key after all the resets above.
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			LoadFromDict(_key, dict);
		}
	}
}
