/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// One car, e.g. "car1": its stats grow by the Add value per level (nowLevel, top 5). Paint and
	/// wheel choices are saved as item keys, e.g. "car1_nowpaint" holds "car1_Paint2".
	/// </summary>
	[System.Serializable]
	public class GDECarData : IGDEData, IGDEPropertyHandl, IGDEPropertyHandlAdd, IGDEPropertyHideAllDetaialButtons, IGDEPropertyHp, IGDEPropertyHpAdd, IGDEPropertyIsHideGaragePolice, IGDEPropertyIsunlock, IGDEPropertyNowLevel, IGDEPropertyNowpaint, IGDEPropertyNowwheel, IGDEPropertyShowNewCarFlag, IGDEPropertySpeed, IGDEPropertySpeedAdd, IGDEPropertyTemppaint, IGDEPropertyTempwheel, IGDEPropertyToshow, IGDEPropertyUnLockItem, IGDEPropertyUpgradeItem
	{
		/// <summary>
		/// Backing fields hold the live values; the public properties read them directly and write
		/// changes through to the save store, while LoadFromDict, LoadFromSavedData and the Reset
		/// methods fill them without going through the setters, except the one property assignment
		/// in each reference Reset.
		/// </summary>
		[SerializeField]
		private bool _isunlock;
		[SerializeField]
		private bool _showNewCarFlag;
		[SerializeField]
		private bool _isHideGaragePolice;
		[SerializeField]
		private bool _hideAllDetaialButtons;
		[SerializeField]
		private int _hp;
		[SerializeField]
		private int _hpAdd;
		[SerializeField]
		private int _nowLevel;
		[SerializeField]
		private float _speed;
		[SerializeField]
		private float _speedAdd;
		[SerializeField]
		private float _handl;
		[SerializeField]
		private float _handlAdd;
		[SerializeField]
		private string _toshow;
		/// <summary>
		/// The four item fields and the two unlock fields refer to other records of the data,
		/// looked up by key string when loading rather than held inline in this record.
		/// </summary>
		[SerializeField]
		private GDEItemData _nowpaint;
		[SerializeField]
		private GDEItemData _nowwheel;
		[SerializeField]
		private GDEItemData _temppaint;
		[SerializeField]
		private GDEItemData _tempwheel;
		[SerializeField]
		private GDEUnLockItemData _unLockItem;
		[SerializeField]
		private GDEUnLockItemData _upgradeItem;
		/// <summary>
		/// The two lists start empty and are filled only from the data dictionary, in LoadFromDict
		/// and Reset_paint_list or Reset_wheel_list; LoadFromSavedData never touches them.
		/// </summary>
		[SerializeField]
		private List<GDEItemData> _paint_list = new List<GDEItemData>();
		[SerializeField]
		private List<GDEItemData> _wheel_list = new List<GDEItemData>();


		/// <summary>
		/// Every save and reset builds its key from _key, which is only set properly once
		/// LoadFromDict or LoadFromSavedData runs, so load a record before writing to it.
		/// </summary>
		public GDECarData()
		{
			_key = string.Empty;
		}

		/// <summary>
		/// Only stores the key; no field is filled until LoadFromDict or LoadFromSavedData is
		/// called.
		/// </summary>
		public GDECarData(string key)
		{
			_key = key;

		}

		/// <summary>
		/// These names serve twice: as the entry names inside the record's data dictionary, and as
		/// the suffix of its saved keys, e.g. record "car1" saves isunlock under "car1_isunlock".
		/// </summary>
		private static string isunlockKey = "isunlock";
		private static string showNewCarFlagKey = "showNewCarFlag";
		private static string isHideGaragePoliceKey = "isHideGaragePolice";
		private static string hideAllDetaialButtonsKey = "hideAllDetaialButtons";
		private static string hpKey = "hp";
		private static string hpAddKey = "hpAdd";
		private static string nowLevelKey = "nowLevel";
		private static string speedKey = "speed";
		private static string speedAddKey = "speedAdd";
		private static string handlKey = "handl";
		private static string handlAddKey = "handlAdd";
		private static string toshowKey = "toshow";
		private static string nowpaintKey = "nowpaint";
		private static string nowwheelKey = "nowwheel";
		private static string temppaintKey = "temppaint";
		private static string tempwheelKey = "tempwheel";
		private static string unLockItemKey = "unLockItem";
		private static string upgradeItemKey = "upgradeItem";
		private static string paint_listKey = "paint_list";
		private static string wheel_listKey = "wheel_list";
		public bool isunlock
		{
			get
			{
				return _isunlock;
			}
			set
			{
				// Writing the value already held saves nothing; only a real change calls
				// GDEDataManager, so repeated assignments cost no store writes.
				if (_isunlock != value)
				{
					_isunlock = value;
					// The save goes out at once under key, underscore and field name; the record's
					// data dictionary is left as it was, and that is what the Reset methods later
					// read back.
					GDEDataManager.SetBool(_key + "_" + isunlockKey, _isunlock);
				}
			}
		}

		public bool showNewCarFlag
		{
			get
			{
				return _showNewCarFlag;
			}
			set
			{
				if (_showNewCarFlag != value)
				{
					_showNewCarFlag = value;
					GDEDataManager.SetBool(_key + "_" + showNewCarFlagKey, _showNewCarFlag);
				}
			}
		}

		public bool isHideGaragePolice
		{
			get
			{
				return _isHideGaragePolice;
			}
			set
			{
				if (_isHideGaragePolice != value)
				{
					_isHideGaragePolice = value;
					GDEDataManager.SetBool(_key + "_" + isHideGaragePoliceKey, _isHideGaragePolice);
				}
			}
		}

		public bool hideAllDetaialButtons
		{
			get
			{
				return _hideAllDetaialButtons;
			}
			set
			{
				if (_hideAllDetaialButtons != value)
				{
					_hideAllDetaialButtons = value;
					GDEDataManager.SetBool(_key + "_" + hideAllDetaialButtonsKey, _hideAllDetaialButtons);
				}
			}
		}

		public int hp
		{
			get
			{
				return _hp;
			}
			set
			{
				if (_hp != value)
				{
					_hp = value;
					GDEDataManager.SetInt(_key + "_" + hpKey, _hp);
				}
			}
		}

		public int hpAdd
		{
			get
			{
				return _hpAdd;
			}
			set
			{
				if (_hpAdd != value)
				{
					_hpAdd = value;
					GDEDataManager.SetInt(_key + "_" + hpAddKey, _hpAdd);
				}
			}
		}

		public int nowLevel
		{
			get
			{
				return _nowLevel;
			}
			set
			{
				if (_nowLevel != value)
				{
					_nowLevel = value;
					GDEDataManager.SetInt(_key + "_" + nowLevelKey, _nowLevel);
				}
			}
		}

		public float speed
		{
			get
			{
				return _speed;
			}
			set
			{
				// The float check is exact equality, so any change, however small, is saved.
				if (_speed != value)
				{
					_speed = value;
					GDEDataManager.SetFloat(_key + "_" + speedKey, _speed);
				}
			}
		}

		public float speedAdd
		{
			get
			{
				return _speedAdd;
			}
			set
			{
				if (_speedAdd != value)
				{
					_speedAdd = value;
					GDEDataManager.SetFloat(_key + "_" + speedAddKey, _speedAdd);
				}
			}
		}

		public float handl
		{
			get
			{
				return _handl;
			}
			set
			{
				if (_handl != value)
				{
					_handl = value;
					GDEDataManager.SetFloat(_key + "_" + handlKey, _handl);
				}
			}
		}

		public float handlAdd
		{
			get
			{
				return _handlAdd;
			}
			set
			{
				if (_handlAdd != value)
				{
					_handlAdd = value;
					GDEDataManager.SetFloat(_key + "_" + handlAddKey, _handlAdd);
				}
			}
		}

		public string toshow
		{
			get
			{
				return _toshow;
			}
			set
			{
				// Strings compare by value here, so assigning an equal string saves nothing.
				if (_toshow != value)
				{
					_toshow = value;
					GDEDataManager.SetString(_key + "_" + toshowKey, _toshow);
				}
			}
		}

		public GDEItemData nowpaint
		{
			get
			{
				return _nowpaint;
			}
			set
			{
				// Item references are saved through SetCustom under the same key form and read
				// back with GetCustom of the same type in LoadFromSavedData.
				if (_nowpaint != value)
				{
					_nowpaint = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + nowpaintKey, _nowpaint);
				}
			}
		}

		public GDEItemData nowwheel
		{
			get
			{
				return _nowwheel;
			}
			set
			{
				if (_nowwheel != value)
				{
					_nowwheel = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + nowwheelKey, _nowwheel);
				}
			}
		}

		public GDEItemData temppaint
		{
			get
			{
				return _temppaint;
			}
			set
			{
				if (_temppaint != value)
				{
					_temppaint = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + temppaintKey, _temppaint);
				}
			}
		}

		public GDEItemData tempwheel
		{
			get
			{
				return _tempwheel;
			}
			set
			{
				if (_tempwheel != value)
				{
					_tempwheel = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + tempwheelKey, _tempwheel);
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

		public GDEUnLockItemData upgradeItem
		{
			get
			{
				return _upgradeItem;
			}
			set
			{
				if (_upgradeItem != value)
				{
					_upgradeItem = value;
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + upgradeItemKey, _upgradeItem);
				}
			}
		}

		/// <summary>
		/// The car's paints and wheels come from the data only; nothing saves a changed list.
		/// </summary>
		public List<GDEItemData> paint_list
		{
			get
			{
				return _paint_list;
			}
		}

		public List<GDEItemData> wheel_list
		{
			get
			{
				return _wheel_list;
			}
		}

		/// <summary>
		/// Builds the record in two layers: first the values from the data dictionary, then
		/// whatever was saved under this key on top of them.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;
			// With no data dictionary the record gets only the saved values, each falling back to
			// whatever its field already held.
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
			}
			else
			{
				// Each TryGet reads one named entry straight into its backing field, so the
				// setters, and with them the saves, are bypassed.
				dict.TryGetBool(isunlockKey, out _isunlock);
				dict.TryGetBool(showNewCarFlagKey, out _showNewCarFlag);
				dict.TryGetBool(isHideGaragePoliceKey, out _isHideGaragePolice);
				dict.TryGetBool(hideAllDetaialButtonsKey, out _hideAllDetaialButtons);
				dict.TryGetInt(hpKey, out _hp);
				dict.TryGetInt(hpAddKey, out _hpAdd);
				dict.TryGetInt(nowLevelKey, out _nowLevel);
				dict.TryGetFloat(speedKey, out _speed);
				dict.TryGetFloat(speedAddKey, out _speedAdd);
				dict.TryGetFloat(handlKey, out _handl);
				dict.TryGetFloat(handlAddKey, out _handlAdd);
				dict.TryGetString(toshowKey, out _toshow);
				// Item references are stored in the data as the key string of another record; that
				// string is looked up in GDEDataManager.DataDictionary and turned into the object,
				// e.g. a nowpaint entry holding "car1_Paint2" yields that paint's GDEItemData.
				string tempStr_nowpaint;
				dict.TryGetString(nowpaintKey, out tempStr_nowpaint);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_nowpaint, out _nowpaint);
				string tempStr_nowwheel;
				dict.TryGetString(nowwheelKey, out tempStr_nowwheel);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_nowwheel, out _nowwheel);
				string tempStr_temppaint;
				dict.TryGetString(temppaintKey, out tempStr_temppaint);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_temppaint, out _temppaint);
				string tempStr_tempwheel;
				dict.TryGetString(tempwheelKey, out tempStr_tempwheel);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_tempwheel, out _tempwheel);
				string tempStr_unLockItem;
				dict.TryGetString(unLockItemKey, out tempStr_unLockItem);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_unLockItem, out _unLockItem);
				string tempStr_upgradeItem;
				dict.TryGetString(upgradeItemKey, out tempStr_upgradeItem);
				GDEDataManager.DataDictionary.TryGetCustom(tempStr_upgradeItem, out _upgradeItem);
				// The lists are read here only, from the data, with no saved layer behind them.
				dict.TryGetCustomList(paint_listKey, out _paint_list);
				dict.TryGetCustomList(wheel_listKey, out _wheel_list);
				// Must run last: it passes the just-read data values as defaults, so a saved value
				// wins and an unsaved one keeps the data value. For example, data nowLevel 0 and a
				// saved "car1_nowLevel" of 3 leave nowLevel at 3; with nothing saved it stays 0.
				LoadFromSavedData(dataKey);
			}

		}

		/// <summary>
		/// Overlays saved values on the current fields and can be called alone to refresh a record
		/// already filled.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;
			// Each Get passes the field's current value as its default, so a key never saved
			// leaves that field unchanged.
			_isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
			_showNewCarFlag = GDEDataManager.GetBool(_key + "_" + showNewCarFlagKey, _showNewCarFlag);
			_isHideGaragePolice = GDEDataManager.GetBool(_key + "_" + isHideGaragePoliceKey, _isHideGaragePolice);
			_hideAllDetaialButtons = GDEDataManager.GetBool(_key + "_" + hideAllDetaialButtonsKey, _hideAllDetaialButtons);
			_hp = GDEDataManager.GetInt(_key + "_" + hpKey, _hp);
			_hpAdd = GDEDataManager.GetInt(_key + "_" + hpAddKey, _hpAdd);
			_nowLevel = GDEDataManager.GetInt(_key + "_" + nowLevelKey, _nowLevel);
			_speed = GDEDataManager.GetFloat(_key + "_" + speedKey, _speed);
			_speedAdd = GDEDataManager.GetFloat(_key + "_" + speedAddKey, _speedAdd);
			_handl = GDEDataManager.GetFloat(_key + "_" + handlKey, _handl);
			_handlAdd = GDEDataManager.GetFloat(_key + "_" + handlAddKey, _handlAdd);
			_toshow = GDEDataManager.GetString(_key + "_" + toshowKey, _toshow);
			_nowpaint = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + nowpaintKey, _nowpaint);
			_nowwheel = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + nowwheelKey, _nowwheel);
			_temppaint = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + temppaintKey, _temppaint);
			_tempwheel = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + tempwheelKey, _tempwheel);
			_unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
			_upgradeItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + upgradeItemKey, _upgradeItem);
		}

		/// <summary>
		/// Each scalar Reset asks GDEDataManager to reset this one field to its default and then
		/// re-reads the field from the record's data dictionary, touching no other field.
		/// </summary>
		public void Reset_isunlock()
		{
			GDEDataManager.ResetToDefault(_key, isunlockKey);
			Dictionary<string, object> dict;
			// The value comes from the data dictionary fetched again after the reset, not from the
			// save store.
			GDEDataManager.Get(_key, out dict);
			dict.TryGetBool(isunlockKey, out _isunlock);
		}

		public void Reset_showNewCarFlag()
		{
			GDEDataManager.ResetToDefault(_key, showNewCarFlagKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetBool(showNewCarFlagKey, out _showNewCarFlag);
		}

		public void Reset_isHideGaragePolice()
		{
			GDEDataManager.ResetToDefault(_key, isHideGaragePoliceKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetBool(isHideGaragePoliceKey, out _isHideGaragePolice);
		}

		public void Reset_hideAllDetaialButtons()
		{
			GDEDataManager.ResetToDefault(_key, hideAllDetaialButtonsKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetBool(hideAllDetaialButtonsKey, out _hideAllDetaialButtons);
		}

		public void Reset_hp()
		{
			GDEDataManager.ResetToDefault(_key, hpKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(hpKey, out _hp);
		}

		public void Reset_hpAdd()
		{
			GDEDataManager.ResetToDefault(_key, hpAddKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(hpAddKey, out _hpAdd);
		}

		public void Reset_nowLevel()
		{
			GDEDataManager.ResetToDefault(_key, nowLevelKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(nowLevelKey, out _nowLevel);
		}

		public void Reset_speed()
		{
			GDEDataManager.ResetToDefault(_key, speedKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(speedKey, out _speed);
		}

		public void Reset_speedAdd()
		{
			GDEDataManager.ResetToDefault(_key, speedAddKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(speedAddKey, out _speedAdd);
		}

		public void Reset_handl()
		{
			GDEDataManager.ResetToDefault(_key, handlKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(handlKey, out _handl);
		}

		public void Reset_handlAdd()
		{
			GDEDataManager.ResetToDefault(_key, handlAddKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(handlAddKey, out _handlAdd);
		}

		public void Reset_toshow()
		{
			GDEDataManager.ResetToDefault(_key, toshowKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(toshowKey, out _toshow);
		}

		/// <summary>
		/// The reference Resets also reach into the referenced record: after restoring the
		/// reference they call its ResetAll, so resetting nowpaint resets that paint's own fields
		/// too.
		/// </summary>
		public void Reset_nowpaint()
		{
			GDEDataManager.ResetToDefault(_key, nowpaintKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_nowpaint;
			dict.TryGetString(nowpaintKey, out tempStr_nowpaint);
			// First resolves the data's default reference, so the GetCustom below has it as the
			// fallback when nothing saved remains.
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_nowpaint, out _nowpaint);
			// Assigns through the property, not the field: if GetCustom returns an item other than
			// the one just resolved, the setter saves it again under this key.
			nowpaint = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + nowpaintKey, _nowpaint);
			// Skipped when the data names no item or the name did not resolve to one.
			if (_nowpaint != null)
			{
				_nowpaint.ResetAll();
			}
		}

		public void Reset_nowwheel()
		{
			GDEDataManager.ResetToDefault(_key, nowwheelKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_nowwheel;
			dict.TryGetString(nowwheelKey, out tempStr_nowwheel);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_nowwheel, out _nowwheel);
			nowwheel = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + nowwheelKey, _nowwheel);
			if (_nowwheel != null)
			{
				_nowwheel.ResetAll();
			}
		}

		public void Reset_temppaint()
		{
			GDEDataManager.ResetToDefault(_key, temppaintKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_temppaint;
			dict.TryGetString(temppaintKey, out tempStr_temppaint);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_temppaint, out _temppaint);
			temppaint = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + temppaintKey, _temppaint);
			if (_temppaint != null)
			{
				_temppaint.ResetAll();
			}
		}

		public void Reset_tempwheel()
		{
			GDEDataManager.ResetToDefault(_key, tempwheelKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_tempwheel;
			dict.TryGetString(tempwheelKey, out tempStr_tempwheel);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_tempwheel, out _tempwheel);
			tempwheel = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + tempwheelKey, _tempwheel);
			if (_tempwheel != null)
			{
				_tempwheel.ResetAll();
			}
		}

		public void Reset_unLockItem()
		{
			GDEDataManager.ResetToDefault(_key, unLockItemKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_unLockItem;
			dict.TryGetString(unLockItemKey, out tempStr_unLockItem);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_unLockItem, out _unLockItem);
			unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
			if (_unLockItem != null)
			{
				_unLockItem.ResetAll();
			}
		}

		public void Reset_upgradeItem()
		{
			GDEDataManager.ResetToDefault(_key, upgradeItemKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			string tempStr_upgradeItem;
			dict.TryGetString(upgradeItemKey, out tempStr_upgradeItem);
			GDEDataManager.DataDictionary.TryGetCustom(tempStr_upgradeItem, out _upgradeItem);
			upgradeItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + upgradeItemKey, _upgradeItem);
			if (_upgradeItem != null)
			{
				_upgradeItem.ResetAll();
			}
		}

		/// <summary>
		/// The list resets have no ResetToDefault step, since lists have no saved layer; they
		/// re-read the list from the data and reset the items in it.
		/// </summary>
		public void Reset_paint_list()
		{
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetCustomList(paint_listKey, out _paint_list);
			// Each item runs its own ResetAll, so a car with three paints resets all three paint
			// records.
			for (int i = 0; i < _paint_list.Count; i++)
			{
				_paint_list[i].ResetAll();
			}
		}

		public void Reset_wheel_list()
		{
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetCustomList(wheel_listKey, out _wheel_list);
			for (int i = 0; i < _wheel_list.Count; i++)
			{
				_wheel_list[i].ResetAll();
			}
		}

		/// <summary>
		/// Resets the car's own fields, then the records its references and lists point to, then
		/// reloads the whole record.
		/// </summary>
		public void ResetAll()
		{
			// These run first so that the per-field Resets and the reload below read values after
			// the reset.
			GDEDataManager.ResetToDefault(_key, isunlockKey);
			GDEDataManager.ResetToDefault(_key, showNewCarFlagKey);
			GDEDataManager.ResetToDefault(_key, isHideGaragePoliceKey);
			GDEDataManager.ResetToDefault(_key, hideAllDetaialButtonsKey);
			GDEDataManager.ResetToDefault(_key, hpKey);
			GDEDataManager.ResetToDefault(_key, hpAddKey);
			GDEDataManager.ResetToDefault(_key, nowLevelKey);
			GDEDataManager.ResetToDefault(_key, speedKey);
			GDEDataManager.ResetToDefault(_key, speedAddKey);
			GDEDataManager.ResetToDefault(_key, handlKey);
			GDEDataManager.ResetToDefault(_key, handlAddKey);
			GDEDataManager.ResetToDefault(_key, toshowKey);
			GDEDataManager.ResetToDefault(_key, nowpaintKey);
			GDEDataManager.ResetToDefault(_key, nowwheelKey);
			GDEDataManager.ResetToDefault(_key, temppaintKey);
			GDEDataManager.ResetToDefault(_key, tempwheelKey);
			GDEDataManager.ResetToDefault(_key, unLockItemKey);
			GDEDataManager.ResetToDefault(_key, upgradeItemKey);
			// These repeat the reset for the six reference fields but also run ResetAll on each
			// referenced item, which the plain ResetToDefault calls above do not.
			Reset_nowpaint();
			Reset_nowwheel();
			Reset_temppaint();
			Reset_tempwheel();
			Reset_unLockItem();
			Reset_upgradeItem();
			// The list resets run ResetAll on every paint and wheel item of the car.
			Reset_paint_list();
			Reset_wheel_list();
			// Reloads through LoadFromDict so every field, lists included, matches the data layer
			// with whatever saved layer is left on top.
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			LoadFromDict(_key, dict);
		}
	}
}
