using System.Collections.Generic;
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>
/// The garage's paint list: feeds its scroller with the shown car's paints as CarItemsView cells,
/// and offers the paint tried on for sale through unlockPanel while it is locked; once bought it
/// is installed (nowpaint).
/// </summary>
public class PaintItemControl : MonoBehaviour, IEnhancedScrollerDelegate
{
	public EnhancedScroller scroller;
	public CarItemsView cellViewPrefab;
	public float cellSize = 120;
	public UnlockTypePanel unlockPanel;

	List<GDEItemData> items = new List<GDEItemData> ();
	string carKey;

	protected virtual CarItemsView.ItemType type { get { return CarItemsView.ItemType.paint; } }

	void Awake () {
		scroller.Delegate = this;
	}

	/// <summary>
	/// Builds the list again when reload is set or the shown car changed; otherwise the cells
	/// show their state again.
	/// </summary>
	public void FreshView (bool reload) {
		GDECarData car = Garage._intance.GetNowCar ();
		if (reload || car.Key != carKey) {
			carKey = car.Key;
			items = type == CarItemsView.ItemType.paint ? car.paint_list : car.wheel_list;
			scroller.ReloadData ();
		} else {
			scroller.RefreshActive ();
		}
		if (unlockPanel != null) {
			unlockPanel.SetUnlockData (Tried (car), UnlockSuccess);
		}
	}

	public void JumpTo (int index) {
		scroller.JumpToDataIndex (index);
	}

	GDEItemData Tried (GDECarData car) {
		return type == CarItemsView.ItemType.paint ? car.temppaint : car.tempwheel;
	}

	void UnlockSuccess () {
		GDECarData car = Garage._intance.GetNowCar ();
		GDEItemData item = Tried (car);
		item.isunlock = true;
		// The list holds its own copy of the item.
		int index = items.GetElementIndex (item);
		if (index >= 0) {
			items [index].isunlock = true;
		}
		if (type == CarItemsView.ItemType.paint) {
			car.nowpaint = item;
		} else {
			car.nowwheel = item;
		}
		NotificationCenter.DefaultCenter.PostNotification (this, "FreashPage");
	}

	public int GetNumberOfCells (EnhancedScroller scroller) {
		return items.Count;
	}

	public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
		return cellSize;
	}

	public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
		CarItemsView view = (CarItemsView)scroller.GetCellView (cellViewPrefab);
		view.SetData (items [dataIndex], type);
		return view;
	}
}
