/*
 * String constants naming the keys of two-dimensional list items.
 */
namespace GameDataEditor
{
	public class GDE2DListItemKeys
	{
		//DevItem
		public static string TwoDList_DevItem = "DevItem";
		
		//custom
		public static string TwoDListCustom_custom = "custom";
		
	}
}
