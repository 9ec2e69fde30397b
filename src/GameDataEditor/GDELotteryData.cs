/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// One slot of the prize wheel (Lottery1 to Lottery18): its chance against the other slots and
	/// the unlock item that is its prize.
	/// </summary>
	[System.Serializable]
	public class GDELotteryData : IGDEData, IGDEPropertyProbability, IGDEPropertyUnLockItem
	{
		[SerializeField]
		private float _probability;
		/// <summary>
		/// Only the prize's key string is in the data dictionary. This field holds the object that
		/// key resolves to in GDEDataManager.DataDictionary.
		/// </summary>
		[SerializeField]
		private GDEUnLockItemData _unLockItem;

		public GDELotteryData()
		{
			_key = string.Empty;
		}

		public GDELotteryData(string key)
		{
			_key = key;
		}

		private static string probabilityKey = "probability";
		private static string unLockItemKey = "unLockItem";
		public float probability
		{
			get
			{
				return _probability;
			}
			set
			{
				if (_probability != value)
				{
					_probability = value;
					GDEDataManager.SetFloat(_key + "_" + probabilityKey, _probability);
				}
			}
		}

		public GDEUnLockItemData unLockItem
		{
			get
			{
				return _unLockItem;
			}
			set
			{
				if (_unLockItem != value)
				{
					_unLockItem = value;
					// The prize is written with SetCustom under "<key>_unLockItem", for example
					// "Lottery4_unLockItem".
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
				}
			}
		}

		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
			}
			else
			{
				dict.TryGetFloat(probabilityKey, out _probability);
				// The prize is resolved in two steps: read its key as text, then look that key up
				// in DataDictionary to get the GDEUnLockItemData object.
				string tempStr_unLockItem;
				dict.TryGetString(unLockItemKey, out tempStr_unLockItem);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_unLockItem, out _unLockItem);
				LoadFromSavedData(dataKey);
			}
		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;
			_probability = GDEDataManager.GetFloat(_key + "_" + probabilityKey, _probability);
			// GetCustom receives the object resolved in LoadFromDict as its fallback, so a saved
			// custom value under "<key>_unLockItem" can take the place of the dictionary's prize.
			_unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
		}
	}
}
