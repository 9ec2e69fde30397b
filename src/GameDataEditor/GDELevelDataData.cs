/*===================================================
* Auto create by GameDataEditor 
=====================================================*/
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
	/// <summary>
	/// One level, "level1".."level40" or "Hardlevel1".."Hardlevel12". Time is the countdown and
	/// g3st > g2st > g1st the star thresholds on it.
	/// </summary>
	[System.Serializable]
	public class GDELevelDataData : IGDEData, IGDEPropertyBomber, IGDEPropertyDifficultDegree, IGDEPropertyEscaped, IGDEPropertyG1st, IGDEPropertyG2st, IGDEPropertyG3st, IGDEPropertyIsunlock, IGDEPropertyNowStars, IGDEPropertyRobberSpeed, IGDEPropertyThief, IGDEPropertyTime, IGDEPropertyUnlockMoney
	{
		[SerializeField]
		private bool _isunlock;
		[SerializeField]
		private int _nowStars;
		[SerializeField]
		private int _unlockMoney;
		[SerializeField]
		private int _difficultDegree;
		[SerializeField]
		private int _escaped;
		[SerializeField]
		private int _thief;
		[SerializeField]
		private int _bomber;
		[SerializeField]
		private float _Time;
		[SerializeField]
		private float _g1st;
		[SerializeField]
		private float _g2st;
		[SerializeField]
		private float _g3st;
		[SerializeField]
		private float _RobberSpeed;


		/// <summary>
		/// The key stays empty until LoadFromDict or LoadFromSavedData assigns one. Every saved key
		/// is built from it, so a setter called before then writes under a key with no level
		/// prefix.
		/// </summary>
		public GDELevelDataData()
		{
			_key = string.Empty;
		}

		/// <summary>
		/// Storing the key loads nothing. The fields keep their defaults until a Load method runs.
		/// </summary>
		public GDELevelDataData(string key)
		{
			_key = key;

		}

		/// <summary>
		/// Each of these names is used twice: as the field's entry name in the data dictionary and
		/// as the suffix of its saved key. For example, key "level3" with nowStarsKey gives
		/// "level3_nowStars". Renaming one breaks both the dictionary read and the lookup of values
		/// saved under the old name.
		/// </summary>
		private static string isunlockKey = "isunlock";
		private static string nowStarsKey = "nowStars";
		private static string unlockMoneyKey = "unlockMoney";
		private static string difficultDegreeKey = "difficultDegree";
		private static string escapedKey = "escaped";
		private static string thiefKey = "thief";
		private static string bomberKey = "bomber";
		private static string TimeKey = "Time";
		private static string g1stKey = "g1st";
		private static string g2stKey = "g2st";
		private static string g3stKey = "g3st";
		private static string RobberSpeedKey = "RobberSpeed";
		/// <summary>
		/// The setter persists only when the value differs, so assigning the current value causes
		/// no write. Every property below follows this pattern, using SetBool, SetInt or SetFloat
		/// to match its type.
		/// </summary>
		public bool isunlock
		{
			get
			{
				return _isunlock;
			}
			set
			{
				if (_isunlock != value)
				{
					_isunlock = value;
					GDEDataManager.SetBool(_key + "_" + isunlockKey, _isunlock);
				}
			}
		}

		/// <summary>
		/// Nothing here clamps the star count or checks it against g1st to g3st; the caller decides
		/// what to store.
		/// </summary>
		public int nowStars
		{
			get
			{
				return _nowStars;
			}
			set
			{
				if (_nowStars != value)
				{
					_nowStars = value;
					GDEDataManager.SetInt(_key + "_" + nowStarsKey, _nowStars);
				}
			}
		}

		/// <summary>
		/// A coin price for normal levels; the star total that opens a hard level.
		/// </summary>
		public int unlockMoney
		{
			get
			{
				return _unlockMoney;
			}
			set
			{
				if (_unlockMoney != value)
				{
					_unlockMoney = value;
					GDEDataManager.SetInt(_key + "_" + unlockMoneyKey, _unlockMoney);
				}
			}
		}

		/// <summary>
		/// The setter has no range check, so any int is stored and persisted as given.
		/// </summary>
		public int difficultDegree
		{
			get
			{
				return _difficultDegree;
			}
			set
			{
				if (_difficultDegree != value)
				{
					_difficultDegree = value;
					GDEDataManager.SetInt(_key + "_" + difficultDegreeKey, _difficultDegree);
				}
			}
		}

		public int escaped
		{
			get
			{
				return _escaped;
			}
			set
			{
				if (_escaped != value)
				{
					_escaped = value;
					GDEDataManager.SetInt(_key + "_" + escapedKey, _escaped);
				}
			}
		}

		public int thief
		{
			get
			{
				return _thief;
			}
			set
			{
				if (_thief != value)
				{
					_thief = value;
					GDEDataManager.SetInt(_key + "_" + thiefKey, _thief);
				}
			}
		}

		public int bomber
		{
			get
			{
				return _bomber;
			}
			set
			{
				if (_bomber != value)
				{
					_bomber = value;
					GDEDataManager.SetInt(_key + "_" + bomberKey, _bomber);
				}
			}
		}

		/// <summary>
		/// The float comparison is exact, so a recomputed value that differs only in its last bit
		/// still counts as a change and is written.
		/// </summary>
		public float Time
		{
			get
			{
				return _Time;
			}
			set
			{
				if (_Time != value)
				{
					_Time = value;
					GDEDataManager.SetFloat(_key + "_" + TimeKey, _Time);
				}
			}
		}

		public float g1st
		{
			get
			{
				return _g1st;
			}
			set
			{
				if (_g1st != value)
				{
					_g1st = value;
					GDEDataManager.SetFloat(_key + "_" + g1stKey, _g1st);
				}
			}
		}

		public float g2st
		{
			get
			{
				return _g2st;
			}
			set
			{
				if (_g2st != value)
				{
					_g2st = value;
					GDEDataManager.SetFloat(_key + "_" + g2stKey, _g2st);
				}
			}
		}

		public float g3st
		{
			get
			{
				return _g3st;
			}
			set
			{
				if (_g3st != value)
				{
					_g3st = value;
					GDEDataManager.SetFloat(_key + "_" + g3stKey, _g3st);
				}
			}
		}

		/// <summary>
		/// Like the other properties, RobberSpeed is persisted under "&lt;key&gt;_RobberSpeed" when
		/// it changes.
		/// </summary>
		public float RobberSpeed
		{
			get
			{
				return _RobberSpeed;
			}
			set
			{
				if (_RobberSpeed != value)
				{
					_RobberSpeed = value;
					GDEDataManager.SetFloat(_key + "_" + RobberSpeedKey, _RobberSpeed);
				}
			}
		}

		/// <summary>
		/// Loading works in two layers: the dictionary's entries first, then LoadFromSavedData on
		/// top. With a null dictionary only the saved layer runs, starting from whatever the fields
		/// already held.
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
				// The twelve reads are independent of each other. All of them must finish before
				// LoadFromSavedData, so that the dictionary values become its fallbacks.
				dict.TryGetBool(isunlockKey, out _isunlock);
				dict.TryGetInt(nowStarsKey, out _nowStars);
				dict.TryGetInt(unlockMoneyKey, out _unlockMoney);
				dict.TryGetInt(difficultDegreeKey, out _difficultDegree);
				dict.TryGetInt(escapedKey, out _escaped);
				dict.TryGetInt(thiefKey, out _thief);
				dict.TryGetInt(bomberKey, out _bomber);
				dict.TryGetFloat(TimeKey, out _Time);
				dict.TryGetFloat(g1stKey, out _g1st);
				dict.TryGetFloat(g2stKey, out _g2st);
				dict.TryGetFloat(g3stKey, out _g3st);
				dict.TryGetFloat(RobberSpeedKey, out _RobberSpeed);
				// This runs after the dictionary reads so that each dictionary value is passed to
				// GetBool, GetInt or GetFloat as the fallback. That lets a value saved under
				// "<key>_<field>" take the place of the dictionary value.
				LoadFromSavedData(dataKey);
			}

		}

		public override void LoadFromSavedData(string dataKey)
		{
			// _key is set again here because every lookup below is built from it. This matters
			// when the method is called on its own rather than from LoadFromDict.
			_key = dataKey;
			// Each current field is passed as the fallback argument. Calling this without
			// LoadFromDict first therefore uses whatever is in memory as the fallback for every
			// field.
			_isunlock = GDEDataManager.GetBool(_key + "_" + isunlockKey, _isunlock);
			_nowStars = GDEDataManager.GetInt(_key + "_" + nowStarsKey, _nowStars);
			_unlockMoney = GDEDataManager.GetInt(_key + "_" + unlockMoneyKey, _unlockMoney);
			_difficultDegree = GDEDataManager.GetInt(_key + "_" + difficultDegreeKey, _difficultDegree);
			_escaped = GDEDataManager.GetInt(_key + "_" + escapedKey, _escaped);
			_thief = GDEDataManager.GetInt(_key + "_" + thiefKey, _thief);
			_bomber = GDEDataManager.GetInt(_key + "_" + bomberKey, _bomber);
			_Time = GDEDataManager.GetFloat(_key + "_" + TimeKey, _Time);
			_g1st = GDEDataManager.GetFloat(_key + "_" + g1stKey, _g1st);
			_g2st = GDEDataManager.GetFloat(_key + "_" + g2stKey, _g2st);
			_g3st = GDEDataManager.GetFloat(_key + "_" + g3stKey, _g3st);
			_RobberSpeed = GDEDataManager.GetFloat(_key + "_" + RobberSpeedKey, _RobberSpeed);
		}

		/// <summary>
		/// The order matters: ResetToDefault first, then a fresh Get of the whole entry for _key,
		/// then the field is re-read from it. The field is filled through out rather than the
		/// setter, so no Set call follows the reset.
		/// </summary>
		public void Reset_isunlock()
		{
			GDEDataManager.ResetToDefault(_key, isunlockKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetBool(isunlockKey, out _isunlock);
		}

		/// <summary>
		/// This touches nowStars alone. Like every Reset_ method here, it leaves the other eleven
		/// fields and their saved values as they are.
		/// </summary>
		public void Reset_nowStars()
		{
			GDEDataManager.ResetToDefault(_key, nowStarsKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(nowStarsKey, out _nowStars);
		}

		public void Reset_unlockMoney()
		{
			GDEDataManager.ResetToDefault(_key, unlockMoneyKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(unlockMoneyKey, out _unlockMoney);
		}

		public void Reset_difficultDegree()
		{
			GDEDataManager.ResetToDefault(_key, difficultDegreeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(difficultDegreeKey, out _difficultDegree);
		}

		public void Reset_escaped()
		{
			GDEDataManager.ResetToDefault(_key, escapedKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(escapedKey, out _escaped);
		}

		public void Reset_thief()
		{
			GDEDataManager.ResetToDefault(_key, thiefKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(thiefKey, out _thief);
		}

		public void Reset_bomber()
		{
			GDEDataManager.ResetToDefault(_key, bomberKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(bomberKey, out _bomber);
		}

		/// <summary>
		/// Resetting Time alone leaves g1st, g2st and g3st untouched. The thresholds can then stay
		/// at values set against a different countdown.
		/// </summary>
		public void Reset_Time()
		{
			GDEDataManager.ResetToDefault(_key, TimeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(TimeKey, out _Time);
		}

		public void Reset_g1st()
		{
			GDEDataManager.ResetToDefault(_key, g1stKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(g1stKey, out _g1st);
		}

		public void Reset_g2st()
		{
			GDEDataManager.ResetToDefault(_key, g2stKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(g2stKey, out _g2st);
		}

		public void Reset_g3st()
		{
			GDEDataManager.ResetToDefault(_key, g3stKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(g3stKey, out _g3st);
		}

		public void Reset_RobberSpeed()
		{
			GDEDataManager.ResetToDefault(_key, RobberSpeedKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(RobberSpeedKey, out _RobberSpeed);
		}

		/// <summary>
		/// All twelve fields are reset in the manager before a single Get. LoadFromDict then
		/// repeats the normal load path, dictionary then saved data, so the fields end up as a
		/// fresh load of _key would give them.
		/// </summary>
		public void ResetAll()
		{
			GDEDataManager.ResetToDefault(_key, isunlockKey);
			GDEDataManager.ResetToDefault(_key, nowStarsKey);
			GDEDataManager.ResetToDefault(_key, unlockMoneyKey);
			GDEDataManager.ResetToDefault(_key, difficultDegreeKey);
			GDEDataManager.ResetToDefault(_key, escapedKey);
			GDEDataManager.ResetToDefault(_key, thiefKey);
			GDEDataManager.ResetToDefault(_key, bomberKey);
			GDEDataManager.ResetToDefault(_key, TimeKey);
			GDEDataManager.ResetToDefault(_key, g1stKey);
			GDEDataManager.ResetToDefault(_key, g2stKey);
			GDEDataManager.ResetToDefault(_key, g3stKey);
			GDEDataManager.ResetToDefault(_key, RobberSpeedKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			// If Get leaves dict null, LoadFromDict skips the dictionary layer and runs
			// LoadFromSavedData alone, using the current field values as fallbacks.
			LoadFromDict(_key, dict);
		}
	}
}
