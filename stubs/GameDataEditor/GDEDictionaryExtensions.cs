// Stand-in for the GameDataEditor runtime: the typed reads on a record dictionary
// (Dictionary<string, object>) that the generated data classes use.
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
	/// <summary>
	/// Every TryGet gives false and the type's default when the dictionary is null, the key is
	/// missing or the value is of another type.
	/// </summary>
	public static class GDEDictionaryExtensions
	{
		static bool TryGetValue(Dictionary<string, object> dict, string key, out object value)
		{
			value = null;
			return dict != null && key != null && dict.TryGetValue(key, out value) && value != null;
		}

		public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool value)
		{
			value = false;
			object obj;
			if (!TryGetValue(dict, key, out obj) || !(obj is bool))
			{
				return false;
			}
			value = (bool)obj;
			return true;
		}

		public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value)
		{
			value = 0;
			object obj;
			if (!TryGetValue(dict, key, out obj))
			{
				return false;
			}
			if (obj is int)
			{
				value = (int)obj;
				return true;
			}
			if (obj is float)
			{
				value = (int)(float)obj;
				return true;
			}
			return false;
		}

		public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value)
		{
			value = 0f;
			object obj;
			if (!TryGetValue(dict, key, out obj))
			{
				return false;
			}
			if (obj is float)
			{
				value = (float)obj;
				return true;
			}
			if (obj is int)
			{
				value = (int)obj;
				return true;
			}
			return false;
		}

		public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value)
		{
			value = null;
			object obj;
			if (!TryGetValue(dict, key, out obj) || !(obj is string))
			{
				return false;
			}
			value = (string)obj;
			return true;
		}

		/// <summary>
		/// A color is an object {"r":..,"g":..,"b":..,"a":..}; a missing a counts as 1.
		/// </summary>
		public static bool TryGetColor(this Dictionary<string, object> dict, string key, out Color value)
		{
			value = default(Color);
			object obj;
			if (!TryGetValue(dict, key, out obj))
			{
				return false;
			}
			Dictionary<string, object> c = obj as Dictionary<string, object>;
			float r, g, b, a;
			if (c == null || !c.TryGetFloat("r", out r) || !c.TryGetFloat("g", out g) || !c.TryGetFloat("b", out b))
			{
				return false;
			}
			if (!c.TryGetFloat("a", out a))
			{
				a = 1f;
			}
			value = new Color(r, g, b, a);
			return true;
		}

		/// <summary>
		/// Called on GDEDataManager.DataDictionary with a record key: a new T loaded from that record.
		/// </summary>
		public static bool TryGetCustom<T>(this Dictionary<string, object> dict, string key, out T value) where T : IGDEData, new()
		{
			value = default(T);
			object obj;
			if (string.IsNullOrEmpty(key) || !TryGetValue(dict, key, out obj))
			{
				return false;
			}
			Dictionary<string, object> record = obj as Dictionary<string, object>;
			if (record == null)
			{
				return false;
			}
			value = new T();
			value.LoadFromDict(key, record);
			return true;
		}

		/// <summary>
		/// The field holds an array of record keys; each record is loaded from
		/// GDEDataManager.DataDictionary, and keys that name no record are left out. The list is empty,
		/// never null, when the field is missing.
		/// </summary>
		public static bool TryGetCustomList<T>(this Dictionary<string, object> dict, string key, out List<T> value) where T : IGDEData, new()
		{
			value = new List<T>();
			object obj;
			if (!TryGetValue(dict, key, out obj))
			{
				return false;
			}
			List<object> keys = obj as List<object>;
			if (keys == null)
			{
				return false;
			}
			for (int i = 0; i < keys.Count; i++)
			{
				T item;
				if (GDEDataManager.DataDictionary.TryGetCustom(keys[i] as string, out item))
				{
					value.Add(item);
				}
				else
				{
					Debug.LogError("GDE: no record " + keys[i] + " for list " + key);
				}
			}
			return true;
		}
	}
}
