// Stand-in for the EnhancedScroller list view: asks its delegate for the number of cells, their
// sizes and their views, and keeps active the views of the cells around the centred one, laid
// along x; nothing is drawn or dragged by hand (EndDrag stands in for a swipe).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
	/// <summary>
	/// The script that owns a scroller's data.
	/// </summary>
	public interface IEnhancedScrollerDelegate
	{
		int GetNumberOfCells (EnhancedScroller scroller);

		float GetCellViewSize (EnhancedScroller scroller, int dataIndex);

		/// <summary>
		/// Gets a view from scroller.GetCellView(prefab) and fills it for dataIndex.
		/// </summary>
		EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex);
	}

	public class EnhancedScroller : MonoBehaviour
	{
		/// <summary>
		/// Cells repeat past both ends, so the centred cell always has neighbours.
		/// </summary>
		public bool Loop;
		/// <summary>
		/// Cells kept active; the centred one is at slot visibleCells / 2.
		/// </summary>
		public int visibleCells = 5;
		public List<EnhancedScrollerCellView> activeCellViews = new List<EnhancedScrollerCellView> ();
		/// <summary>
		/// Raised with the data index of the cell centred when a drag ends.
		/// </summary>
		public event Action<int> DragEndEvent;

		List<EnhancedScrollerCellView> recycled = new List<EnhancedScrollerCellView> ();
		int count, center;

		public IEnhancedScrollerDelegate Delegate { get; set; }

		public int NumberOfCells { get { return count; } }

		public int CenterDataIndex { get { return center; } }

		/// <summary>
		/// Asks the delegate again for the count and the views around the centred cell.
		/// </summary>
		public void ReloadData ()
		{
			foreach (EnhancedScrollerCellView v in activeCellViews)
				if (v != null) {
					v.active = false;
					v.gameObject.SetActive (false);
					recycled.Add (v);
				}
			activeCellViews.Clear ();
			count = Delegate == null ? 0 : Delegate.GetNumberOfCells (this);
			if (count == 0)
				return;
			center = Loop ? Wrap (center) : Mathf.Clamp (center, 0, count - 1);
			float x = 0f, shift = 0f;
			for (int cellIndex = center - visibleCells / 2; cellIndex < center - visibleCells / 2 + visibleCells; cellIndex++) {
				if (!Loop && (cellIndex < 0 || cellIndex >= count))
					continue;
				int dataIndex = Wrap (cellIndex);
				EnhancedScrollerCellView v = Delegate.GetCellView (this, dataIndex, cellIndex);
				float size = Delegate.GetCellViewSize (this, dataIndex);
				v.dataIndex = dataIndex;
				v.cellIndex = cellIndex;
				v.active = true;
				v.name = (string.IsNullOrEmpty (v.cellIdentifier) ? "Cell" : v.cellIdentifier) + " " + dataIndex;
				v.transform.SetParent (transform, false);
				v.transform.localPosition = new Vector3 (x + size / 2f, 0f, 0f);
				if (cellIndex == center)
					shift = x + size / 2f;
				x += size;
				activeCellViews.Add (v);
			}
			foreach (EnhancedScrollerCellView v in activeCellViews)
				v.transform.localPosition -= new Vector3 (shift, 0f, 0f);
		}

		/// <summary>
		/// Centres the cell of dataIndex.
		/// </summary>
		public void JumpToDataIndex (int dataIndex)
		{
			center = dataIndex;
			ReloadData ();
		}

		/// <summary>
		/// A drag that ends with the cell of dataIndex centred.
		/// </summary>
		public void EndDrag (int dataIndex)
		{
			JumpToDataIndex (dataIndex);
			if (DragEndEvent != null && count > 0)
				DragEndEvent (center);
		}

		/// <summary>
		/// A recycled view of the prefab's cellIdentifier, or a new copy of the prefab.
		/// </summary>
		public EnhancedScrollerCellView GetCellView (EnhancedScrollerCellView cellPrefab)
		{
			EnhancedScrollerCellView v = recycled.Find (r => r != null && r.cellIdentifier == cellPrefab.cellIdentifier);
			if (v != null) {
				recycled.Remove (v);
				v.gameObject.SetActive (true);
			} else {
				v = Instantiate (cellPrefab, transform);
				v.gameObject.SetActive (true);
			}
			return v;
		}

		/// <summary>
		/// Lets each active view show its data again.
		/// </summary>
		public void RefreshActive ()
		{
			foreach (EnhancedScrollerCellView v in activeCellViews)
				v.RefreshCellView ();
		}

		int Wrap (int c) { return (c % count + count) % count; }
	}

	/// <summary>
	/// The base of a scroller's cell views.
	/// </summary>
	public class EnhancedScrollerCellView : MonoBehaviour
	{
		/// <summary>
		/// Views are reused only for cells of the same identifier.
		/// </summary>
		public string cellIdentifier;
		public int cellIndex;
		public int dataIndex;
		public bool active;

		/// <summary>
		/// Shows the data again; scroller.RefreshActive calls it.
		/// </summary>
		public virtual void RefreshCellView () { }
	}
}
