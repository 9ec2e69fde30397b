using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// A segmented gauge (speed, RPM): of maxSlot slot images the share value / maxValue is lit, the
/// rest are hidden.
/// </summary>
public class ImageSlot : MonoBehaviour {
	public List<Image> slots = new List<Image>();
	public int maxSlot = 10;
	public float maxValue = 1f;
	public int litSlot;

	public void Init(int maxSlot, float maxValue){
		this.maxSlot = Mathf.Min (maxSlot, slots.Count);
		this.maxValue = maxValue;
		FreshInfo (0f);
	}

	public void FreshInfo(float value){
		// 0 or a bad maximum lights nothing; values over the maximum light every slot.
		litSlot = maxValue > 0f ? Mathf.Clamp (Mathf.RoundToInt (value / maxValue * maxSlot), 0, maxSlot) : 0;
		for (int i = 0; i < slots.Count; i++) {
			if (slots [i] != null && slots [i].enabled != (i < litSlot)) {
				slots [i].enabled = i < litSlot;
			}
		}
	}
}
