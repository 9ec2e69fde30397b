/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// Keeps one item's five values in serialized fields; each setter writes a changed value
	/// through GDEDataManager under "&lt;key&gt;_&lt;field&gt;", and loading reads dictionary
	/// defaults first and then lets saved values replace them.
	/// </summary>
	[System.Serializable]
	public class GDEItemData : IGDEData, IGDEPropertyIcon, IGDEPropertyIsunlock, IGDEPropertyPaintcolor, IGDEPropertyResouce, IGDEPropertyUnLockItem
	{
		[SerializeField]
		private bool _isunlock;
		[SerializeField]
		private string _resouce;
		[SerializeField]
		private string _icon;
		[SerializeField]
		private Color _paintcolor;
		[SerializeField]
		private GDEUnLockItemData _unLockItem;


		/// <summary>
		/// With the empty key, a setter called before any load writes to keys such as "_isunlock",
		/// since "" + "_" + "isunlock" is "_isunlock".
		/// </summary>
		public GDEItemData()
		{
			_key = string.Empty;
		}

		public GDEItemData(string key)
		{
			_key = key;

		}

		/// <summary>
		/// These names serve twice: as lookup keys in the item's dictionary and as suffixes of
		/// saved keys, so renaming one changes both where defaults and where saved values are
		/// found.
		/// </summary>
		private static string isunlockKey = "isunlock";
		private static string resouceKey = "resouce";
		private static string iconKey = "icon";
		private static string paintcolorKey = "paintcolor";
		private static string unLockItemKey = "unLockItem";
		public bool isunlock
		{
			get
			{
				return _isunlock;
			}
			set
			{
				// Only a changed value is written, so assigning the current value again leaves
				// saved data untouched; with key "car1_Paint1" a change lands under
				// "car1_Paint1_isunlock".
				if (_isunlock != value)
				{
					_isunlock = value;
					GDEDataManager.SetBool(_key + "_" + isunlockKey, _isunlock);
				}
			}
		}

		public string resouce
		{
			get
			{
				return _resouce;
			}
			set
			{
				if (_resouce != value)
				{
					_resouce = value;
					GDEDataManager.SetString(_key + "_" + resouceKey, _resouce);
				}
			}
		}

		public string icon
		{
			get
			{
				return _icon;
			}
			set
			{
				if (_icon != value)
				{
					_icon = value;
					GDEDataManager.SetString(_key + "_" + iconKey, _icon);
				}
			}
		}

		public Color paintcolor
		{
			get
			{
				return _paintcolor;
			}
			set
			{
				if (_paintcolor != value)
				{
					_paintcolor = value;
					GDEDataManager.SetColor(_key + "_" + paintcolorKey, _paintcolor);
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
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
				}
			}
		}

		/// <summary>
		/// Dictionary values are read into the fields first, then LoadFromSavedData passes those
		/// fields as fallbacks, so a saved value wins and the dictionary value stays when none is
		/// saved; a null dictionary goes straight to saved data.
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
				dict.TryGetBool(isunlockKey, out _isunlock);
				dict.TryGetString(resouceKey, out _resouce);
				dict.TryGetString(iconKey, out _icon);
				dict.TryGetColor(paintcolorKey, out _paintcolor);
				string tempStr_unLockItem;
				// The unLockItem entry holds a string naming another entry, which
				// DataDictionary.TryGetCustom turns into the referenced object.
				dict.TryGetString(unLockItemKey, out tempStr_unLockItem);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_unLockItem, out _unLockItem);
				LoadFromSavedData(dataKey);
			}

		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;
			_isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
			_resouce = GDEDataManager.GetString(_key + "_" + resouceKey, _resouce);
			_icon = GDEDataManager.GetString(_key + "_" + iconKey, _icon);
			_paintcolor = GDEDataManager.GetColor(_key + "_" + paintcolorKey, _paintcolor);
			_unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
		}

		/// <summary>
		/// Each Reset_ method resets one saved entry through GDEDataManager, then fetches the
		/// item's dictionary again and copies that one field's value from it.
		/// </summary>
		public void Reset_isunlock()
		{
			GDEDataManager.ResetToDefault(_key, isunlockKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetBool(isunlockKey, out _isunlock);
		}

		public void Reset_resouce()
		{
			GDEDataManager.ResetToDefault(_key, resouceKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(resouceKey, out _resouce);
		}

		public void Reset_icon()
		{
			GDEDataManager.ResetToDefault(_key, iconKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(iconKey, out _icon);
		}

		public void Reset_paintcolor()
		{
			GDEDataManager.ResetToDefault(_key, paintcolorKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetColor(paintcolorKey, out _paintcolor);
		}

		public void Reset_unLockItem()
		{
			GDEDataManager.ResetToDefault(_key, unLockItemKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_unLockItem;
			dict.TryGetString(unLockItemKey, out tempStr_unLockItem);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_unLockItem, out _unLockItem);
			// Assigning through the property rather than the field means a different reference is
			// also written back with SetCustom, and the referenced item then resets its own
			// fields.
			unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
			if (_unLockItem != null)
			{
				_unLockItem.ResetAll();
			}
		}

		/// <summary>
		/// Resets all five entries, then the referenced item, then reloads everything through
		/// LoadFromDict so the fields match the dictionary and whatever saved data remains.
		/// </summary>
		public void ResetAll()
		{
			GDEDataManager.ResetToDefault(_key, isunlockKey);
			GDEDataManager.ResetToDefault(_key, unLockItemKey);
			GDEDataManager.ResetToDefault(_key, resouceKey);
			GDEDataManager.ResetToDefault(_key, iconKey);
			GDEDataManager.ResetToDefault(_key, paintcolorKey);
			Reset_unLockItem();
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			LoadFromDict(_key, dict);
		}
	}
}
