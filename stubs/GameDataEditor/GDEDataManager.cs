// Stand-in for the GameDataEditor runtime: GDEDataManager, which loads the data file and keeps
// changed fields in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
	/// <summary>
	/// The data file is a JSON object: record key -> { field: value, ..., "_gdeSchema": schema }.
	/// Values become bool, int, float, string, List&lt;object&gt; or Dictionary&lt;string, object&gt;.
	/// Saved fields live in PlayerPrefs under the key the caller passes ("<record>_<field>").
	/// </summary>
	public static class GDEDataManager
	{
		const string schemaKey = "_gdeSchema";

		static Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
		// Record keys in file order, for GetAllDataKeysBySchema.
		static List<string> dataKeys = new List<string>();

		public static Dictionary<string, object> DataDictionary
		{
			get { return dataDictionary; }
		}

		/// <summary>
		/// Reads Resources/<dataFilePath> afresh on every call. Only plain data is supported.
		/// </summary>
		public static bool Init(string dataFilePath, bool encrypted = false)
		{
			if (encrypted)
			{
				Debug.LogError("GDEDataManager: encrypted data is not supported: " + dataFilePath);
				return false;
			}
			TextAsset dataAsset = Resources.Load<TextAsset>(dataFilePath);
			if (dataAsset == null)
			{
				Debug.LogError("GDEDataManager: data file not found: " + dataFilePath);
				return false;
			}
			try
			{
				Dictionary<string, object> newData = new Dictionary<string, object>();
				List<string> newKeys = new List<string>();
				using (JsonDocument doc = JsonDocument.Parse(dataAsset.text))
				{
					foreach (JsonProperty record in doc.RootElement.EnumerateObject())
					{
						newData[record.Name] = ToValue(record.Value);
						if (!newKeys.Contains(record.Name))
						{
							newKeys.Add(record.Name);
						}
					}
				}
				dataDictionary = newData;
				dataKeys = newKeys;
				return true;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return false;
			}
		}

		static object ToValue(JsonElement e)
		{
			switch (e.ValueKind)
			{
			case JsonValueKind.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach (JsonProperty p in e.EnumerateObject())
				{
					dict[p.Name] = ToValue(p.Value);
				}
				return dict;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement item in e.EnumerateArray())
				{
					list.Add(ToValue(item));
				}
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				int i;
				if (e.TryGetInt32(out i))
				{
					return i;
				}
				return (float)e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		/// <summary>
		/// Keys of the records of one schema, in file order; false and an empty list when none.
		/// </summary>
		public static bool GetAllDataKeysBySchema(string schema, out List<string> keys)
		{
			keys = new List<string>();
			for (int i = 0; i < dataKeys.Count; i++)
			{
				Dictionary<string, object> record = dataDictionary[dataKeys[i]] as Dictionary<string, object>;
				string recordSchema;
				if (record.TryGetString(schemaKey, out recordSchema) && recordSchema == schema)
				{
					keys.Add(dataKeys[i]);
				}
			}
			return keys.Count > 0;
		}

		public static bool Get(string key, out Dictionary<string, object> data)
		{
			data = null;
			object value;
			if (key != null && dataDictionary.TryGetValue(key, out value))
			{
				data = value as Dictionary<string, object>;
			}
			return data != null;
		}

		#region Saved data
		// Each getter gives defaultVal when nothing is saved under the key.
		public static bool GetBool(string key, bool defaultVal)
		{
			return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) == 1 : defaultVal;
		}

		public static int GetInt(string key, int defaultVal)
		{
			return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : defaultVal;
		}

		public static float GetFloat(string key, float defaultVal)
		{
			return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetFloat(key) : defaultVal;
		}

		public static string GetString(string key, string defaultVal)
		{
			return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : defaultVal;
		}

		/// <summary>
		/// A color is kept as one string "r,g,b,a".
		/// </summary>
		public static Color GetColor(string key, Color defaultVal)
		{
			if (!PlayerPrefs.HasKey(key))
			{
				return defaultVal;
			}
			string[] parts = PlayerPrefs.GetString(key).Split(',');
			float[] c = new float[4];
			if (parts.Length != 4)
			{
				return defaultVal;
			}
			for (int i = 0; i < 4; i++)
			{
				if (!float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out c[i]))
				{
					return defaultVal;
				}
			}
			return new Color(c[0], c[1], c[2], c[3]);
		}

		/// <summary>
		/// The saved value is the referenced record's key; the record is loaded afresh from the data.
		/// An empty saved key means null; a key that names no record gives defaultVal.
		/// </summary>
		public static T GetCustom<T>(string key, T defaultVal) where T : IGDEData, new()
		{
			if (!PlayerPrefs.HasKey(key))
			{
				return defaultVal;
			}
			string dataKey = PlayerPrefs.GetString(key);
			if (string.IsNullOrEmpty(dataKey))
			{
				return default(T);
			}
			T data;
			if (dataDictionary.TryGetCustom(dataKey, out data))
			{
				return data;
			}
			return defaultVal;
		}

		public static void SetBool(string key, bool val)
		{
			PlayerPrefs.SetInt(key, val ? 1 : 0);
		}

		public static void SetInt(string key, int val)
		{
			PlayerPrefs.SetInt(key, val);
		}

		public static void SetFloat(string key, float val)
		{
			PlayerPrefs.SetFloat(key, val);
		}

		public static void SetString(string key, string val)
		{
			PlayerPrefs.SetString(key, val == null ? string.Empty : val);
		}

		public static void SetColor(string key, Color val)
		{
			PlayerPrefs.SetString(key, string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", val.r, val.g, val.b, val.a));
		}

		public static void SetCustom<T>(string key, T val) where T : IGDEData
		{
			PlayerPrefs.SetString(key, val == null ? string.Empty : val.Key);
		}

		/// <summary>
		/// Drops the saved value of one field, so the record's value in the data applies again.
		/// </summary>
		public static void ResetToDefault(string itemName, string fieldName)
		{
			PlayerPrefs.DeleteKey(itemName + "_" + fieldName);
		}
		#endregion
	}
}
