using UnityEngine;
using EnhancedUI.EnhancedScroller;

/// <summary>
/// The garage's car carousel: feeds its scroller with one CarItemsView cell per garage car, so a
/// cell's data index is the car's index (the scroller's drag end tells Garage the centred car).
/// </summary>
public class BuyCarControl : MonoBehaviour, IEnhancedScrollerDelegate
{
	public EnhancedScroller scroller;
	public CarItemsView cellViewPrefab;
	public float cellSize = 300;

	void Awake () {
		scroller.Delegate = this;
	}

	public void JumpTo (int index) {
		scroller.JumpToDataIndex (index);
	}

	/// <summary>
	/// The cells show each car's lock, new and chosen marks again.
	/// </summary>
	public void freshData () {
		if (scroller.NumberOfCells == 0) {
			scroller.ReloadData ();
		} else {
			scroller.RefreshActive ();
		}
	}

	public int GetNumberOfCells (EnhancedScroller scroller) {
		return Garage._intance.cars.Count;
	}

	public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
		return cellSize;
	}

	public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
		CarItemsView view = (CarItemsView)scroller.GetCellView (cellViewPrefab);
		view.SetData (Garage._intance.cars [dataIndex]);
		return view;
	}
}
