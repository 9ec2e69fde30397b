/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// Follows the same pattern as GDEItemData with one string value, saved under
	/// "&lt;key&gt;_TypeName"; for key "Vehicle" that is "Vehicle_TypeName".
	/// </summary>
	[System.Serializable]
	public class GDEItemTypeData : IGDEData, IGDEPropertyTypeName
	{
		[SerializeField]
		private string _TypeName;


		public GDEItemTypeData()
		{
			_key = string.Empty;
		}

		public GDEItemTypeData(string key)
		{
			_key = key;

		}

		private static string TypeNameKey = "TypeName";
		public string TypeName
		{
			get
			{
				return _TypeName;
			}
			set
			{
				if (_TypeName != value)
				{
					_TypeName = value;
					GDEDataManager.SetString(_key + "_" + TypeNameKey, _TypeName);
				}
			}
		}

		/// <summary>
		/// The dictionary value is read first, then any saved value replaces it, because
		/// LoadFromSavedData uses the current field as its fallback.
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
				dict.TryGetString(TypeNameKey, out _TypeName);
				LoadFromSavedData(dataKey);
			}

		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;
			_TypeName = GDEDataManager.GetString(_key + "_" + TypeNameKey, _TypeName);
		}

		/// <summary>
		/// Reads the default straight from the dictionary without going through LoadFromSavedData.
		/// </summary>
		public void Reset_TypeName()
		{
			GDEDataManager.ResetToDefault(_key, TypeNameKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(TypeNameKey, out _TypeName);
		}

		/// <summary>
		/// Resets the saved entry, then reloads through LoadFromDict, which also sets _key again.
		/// </summary>
		public void ResetAll()
		{
			GDEDataManager.ResetToDefault(_key, TypeNameKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			LoadFromDict(_key, dict);
		}
	}
}
