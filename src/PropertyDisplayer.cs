using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A car stat bar in the garage: the value now and the value at the top level, each filled as a
/// share of fullValue.
/// </summary>
public class PropertyDisplayer : MonoBehaviour
{
	public Image currentBar;
	public Image maxLevelBar;
	public Text valueText;
	public float fullValue = 1;

	public static void SetFullValue (PropertyDisplayer[] list, float fullValue) {
		if (list == null) {
			return;
		}
		for (int i = 0; i < list.Length; i++) {
			list [i].fullValue = fullValue;
		}
	}

	public static void Fill (PropertyDisplayer[] list, float current, float maxLevel) {
		if (list == null) {
			return;
		}
		for (int i = 0; i < list.Length; i++) {
			PropertyDisplayer item = list [i];
			if (item.currentBar != null) {
				item.currentBar.fillAmount = Mathf.Clamp01 (current / item.fullValue);
			}
			if (item.maxLevelBar != null) {
				item.maxLevelBar.fillAmount = Mathf.Clamp01 (maxLevel / item.fullValue);
			}
			if (item.valueText != null) {
				item.valueText.text = Mathf.RoundToInt (current).ToString ();
			}
		}
	}
}
