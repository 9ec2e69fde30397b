/*
 * Wraps the GameDataEditor data manager with lazy loading and typed lookups. Each read path calls
 * InitGDEDataManager first, which loads "gde_data" once, and GetDataDictionary then exposes the
 * loaded dictionary. GetDataList turns a schema into its keys, looks up each key as type T and
 * keeps only the entries it finds. GetKeysList<T> derives the schema from the type name.
 * GetElementIndex and the list overloads of TryGetCustom search an in-memory list by Key, logging
 * instead of throwing on empty keys or null entries.
 */
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
public static class GDEDataExtensions 
{
	/// <summary>
	/// Cleared after the first Init attempt whether or not it succeeded, so a failed load is logged
	/// once and not retried.
	/// </summary>
	static bool initDataFlag = true;
	public static void InitGDEDataManager()
	{
		if( initDataFlag )
		{
			if(false == GDEDataManager.Init("gde_data", false))
			{
				Debug.LogError("Error initializing!");
			}
			
			initDataFlag = false;
		}
	}
	
	public static Dictionary<string, object> GetDataDictionary()
	{
		InitGDEDataManager();
		return GDEDataManager.DataDictionary;
	}
	
	public static bool TryGetCustom<T>(this string key, out T value) where T : IGDEData, new()
	{
		return GetDataDictionary().TryGetCustom(key, out value);
	}
	
	public static T TryGetCustom<T>(string key) where T : IGDEData, new()
	{
		T gdeData = default(T);
		if( GetDataDictionary().TryGetCustom( key, out gdeData) )
		{
			return gdeData;
		}
		
		return default(T);
	}
		
	public static bool TryGetCustom<T>(List<T> dataList, string key, out T value) where T : IGDEData, new()
	{
		value = TryGetCustom<T>(dataList, key);
		if(value != null)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns the first element whose Key matches, or default(T) when none matches or the key is
	/// empty.
	/// </summary>
	public static T TryGetCustom<T>(List<T> dataList, string key) where T : IGDEData, new()
	{
		int keyIndex = GetElementIndex(dataList, key);
		if( keyIndex != -1 )
		{
			return dataList[keyIndex];
		}
		return default(T);   
	}
	
	public static List<T> GetDataList<T>() where T : IGDEData, new()
	{
		List<string> keysList = GetKeysList<T>();
		return GetDataList<T>(keysList);

	}
	
	public static List<T> GetDataList<T>(string schema) where T : IGDEData, new()
	{
		List<string> keysList = GetKeysList(schema);
		return GetDataList<T>(keysList);
	}
	
	public static List<T> GetDataList<T>(List<string> dataKeys) where T : IGDEData, new()
	{
		List<T> dataList = new List<T>();

		for(int i = 0; i < dataKeys.Count; ++i)
		{
			// Keys that fail to resolve as T are skipped, so the result can hold fewer items than
			// dataKeys.
			T gdeData = TryGetCustom<T>(dataKeys[i]);
			if(gdeData != null)
			{
				dataList.Add(gdeData);
			}
		}

		return dataList;
		
	}
	
	public static List<string> GetKeysList<T> () where T : IGDEData
	{
		string schema = typeof(T).ToString();
		// Strips the namespace and a three-character prefix, then the next line drops a
		// four-character suffix; e.g. "GameDataEditor.GDEItemData" gives "ItemData" here and
		// "Item" after.
		schema = schema.Substring(Mathf.Clamp(schema.LastIndexOf (".") + 1, 0, schema.Length -1) + "GDE".Length);
		schema = schema.Substring(0, schema.Length - "Data".Length);
		return GetKeysList(schema);
	}
	
	public static List<string> GetKeysList (this string schema)
	{
		List<string> dataKeyList = null;
		InitGDEDataManager();
		GDEDataManager.GetAllDataKeysBySchema(schema, out dataKeyList);
		return dataKeyList;
	}

	public static List<string> GetKeysList<T>(List<T> dataValues) where T : IGDEData
	{
		List<string> keysList = new List<string>();
		for(int i = 0; i < dataValues.Count; ++i)
		{
			keysList.Add(dataValues[i].Key);
		}
		return keysList;
	}
	
	public static int GetElementIndex<T>(this List<T> list, T data) where T : IGDEData, new()
	{
		// Null or keyless data becomes an empty key, which the string overload logs and answers
		// with -1.
		string targetKey = IsNullOrEmpty(data) ? string.Empty : data.Key;
		return GetElementIndex(list, targetKey);
	}
		
	public static int GetElementIndex<T>(this List<T> list, string targetKey) where T : IGDEData, new()
	{
		int index = -1;
		
		if( string.IsNullOrEmpty( targetKey ) )
		{
			Debug.LogError("Data Key is null");
			return index; 
		}	
		else if( !string.IsNullOrEmpty( targetKey ) )
		{
			for( int i = 0; i < list.Count; ++i )
			{
				// Null or keyless entries are logged and skipped rather than ending the search.
				if( !IsNullOrEmpty(list[i]) )
				{					
					if( targetKey == list[i].Key )
					{
						index = i;
						break;
					}
				}
				else
				if( IsNullOrEmpty(list[i]) )
				{
					Debug.LogError("Error : list["+i+"] is null!");	
				}
			}
			
		}
		else
		{
			Debug.LogError(string.Format("Error data of {0} is null!", targetKey) );
		}
		
		return index;
	}
	
	public static bool IsNullOrEmpty<T>(this T value) where T : IGDEData, new()
	{
		// An object with an empty Key counts as empty, just like a null reference.
		if( value == null || string.IsNullOrEmpty(value.Key) )
		{
			return true;
		}
		return false;
	}
	
	public static bool ExistKey(string key)
	{
		// A missing key is logged as an error and otherwise reported only through the false
		// result.
		bool isExist = GetDataDictionary().ContainsKey(key);
		if(!isExist)
		{
			Debug.LogError ("Null Item Of Target Key:" + key);
		}
		return isExist;

	}
	
}
