/*
 * Every frame, sorts each listed mode's lock items and unlocked items into show or hide lists,
 * based on the mode's current unlock state, and applies them. Objects shared between modes
 * therefore follow all modes together. The hide list is applied before the show list, so an object
 * in both ends up active.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ModeUnlockStateItems : MonoBehaviour
{

	[SerializeField]
	public List<ModeSelectBaseButton> modeList = new List<ModeSelectBaseButton>();
	public List<GameObject> showItems=new List<GameObject>();
	public List<GameObject> hideItems=new List<GameObject>();

	[ContextMenu("GetModeList")]
	public void GetModeList()
	{
		modeList.Clear();
		modeList.AddRange(gameObject.GetComponentsInChildren<ModeSelectBaseButton>(true));

		// Sorts left to right by world x, as in ModeSelect.
		modeList.Sort(((ModeSelectBaseButton a, ModeSelectBaseButton b)=> {
			return Math.Sign(a.transform.position.x - b.transform.position.x);
		}));
	}

	void Start()
	{
		CheckShowItems();
	}

	void Update()
	{
		CheckShowItems();
	}

	[ContextMenu("CheckShowItems")]
	public void CheckShowItems()
	{
		showItems.Clear();
		hideItems.Clear();
		for (int i = 0; i < modeList.Count; i++)
		{
			AddItem(ref showItems, ref hideItems, modeList[i].isUnlock, modeList[i].hasUnLockStateItems);
			AddItem(ref showItems, ref hideItems, !modeList[i].isUnlock, modeList[i].lockStateItems);
		}

		// List.Remove drops one occurrence per shown item, so an object listed once in each list
		// leaves hideItems.
		CullItems(ref hideItems, showItems);

		UnlockTypePanel.ToggleOjectActive(hideItems,false);
		UnlockTypePanel.ToggleOjectActive(showItems, true);

	}

	public static void AddItem(ref List<GameObject> showItems, ref List<GameObject> hideItems, bool show, List<GameObject> items)
	{
		// Converts the list to an array for the params overload.
		AddItem(ref showItems, ref hideItems, show, items.ToArray());
	}

	public static void AddItem(ref List<GameObject> showItems, ref List<GameObject> hideItems, bool show, params GameObject[] items)
	{
		if(show)
		{
			showItems.AddRange(items);
		}
		else
		{
			hideItems.AddRange(items);
		}
	}

	public static void CullItems(ref List<GameObject> allItems, List<GameObject> targetCullItems)
	{
		for (int i =0;i< targetCullItems.Count;i++)
		{
			allItems.Remove(targetCullItems[i]);
		}
	}
}
