/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// An unlock type has no fields of its own: its key ("Coin", "GoldAndDollar", ...) is what
	/// callers test, by substring, against the GDEUnlockTypeDataKeys names.
	/// </summary>
	[System.Serializable]
	public class GDEUnlockTypeData : IGDEData
	{
		public GDEUnlockTypeData()
		{
			_key = string.Empty;
		}

		public GDEUnlockTypeData(string key)
		{
			_key = key;

		}

		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;
			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;
		}

		public void ResetAll()
		{
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			LoadFromDict(_key, dict);
		}
	}
}
