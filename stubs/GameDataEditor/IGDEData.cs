// Stand-in for the GameDataEditor runtime: IGDEData, the base of the generated data classes.
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// A class despite the name. Each generated class fills its fields from a record of the data
	/// file, then from saved data kept under "<Key>_<field>".
	/// </summary>
	public abstract class IGDEData
	{
		protected string _key;

		public string Key
		{
			get { return _key; }
		}

		public abstract void LoadFromDict(string dataKey, Dictionary<string, object> dict);
		public abstract void LoadFromSavedData(string dataKey);
	}
}
