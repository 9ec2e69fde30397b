using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>
/// A cell of the garage scrollers: a paint or a wheel of the shown car (PaintItemControl,
/// WheelItemControl), or a car (BuyCarControl). Pressing a paint or wheel posts "ChangeColor" or
/// "ChangeWheel" with this cell as sender, so Garage tries it on; pressing a car shows that car.
/// </summary>
public class CarItemsView : EnhancedScrollerCellView
{
	public enum ItemType { paint, wheel, car }

	public ItemType type;
	public GDEItemData _data;
	public GDECarData _car;
	public Image icon;
	public Text nameText;
	public GameObject lockFlag;
	public GameObject choosedFlag;
	public GameObject newFlag;

	public void SetData (GDEItemData data, ItemType itemType) {
		_data = data;
		type = itemType;
		RefreshCellView ();
	}

	public void SetData (GDECarData car) {
		_car = car;
		type = ItemType.car;
		RefreshCellView ();
	}

	/// <summary>
	/// Lock and chosen marks; a paint shows its colour, a wheel its icon, a car its name and new flag.
	/// </summary>
	public override void RefreshCellView () {
		GDECarData nowCar = Garage._intance.GetNowCar ();
		bool locked, choosed;
		if (type == ItemType.car) {
			locked = !_car.isunlock;
			choosed = nowCar.Key == _car.Key;
			UnlockTypePanel.ToggleOjectActive (newFlag, _car.showNewCarFlag);
			if (nameText != null) {
				nameText.text = _car.Key;
			}
		} else {
			locked = !_data.isunlock;
			choosed = (type == ItemType.paint ? nowCar.temppaint : nowCar.tempwheel).Key == _data.Key;
			if (icon != null && type == ItemType.paint) {
				icon.color = _data.paintcolor;
			} else if (icon != null) {
				icon.sprite = Resources.Load<Sprite> ("Icon/" + _data.icon);
			}
		}
		UnlockTypePanel.ToggleOjectActive (lockFlag, locked);
		UnlockTypePanel.ToggleOjectActive (choosedFlag, choosed);
	}

	public void OnClick () {
		if (type == ItemType.car) {
			// Read first: the jump reuses this view for another cell.
			int index = dataIndex;
			Garage._intance.CarControl.JumpTo (index);
			Garage._intance.BuyCarDragEnd (index);
			return;
		}
		NotificationCenter.DefaultCenter.PostNotification (this, type == ItemType.paint ? "ChangeColor" : "ChangeWheel");
		NotificationCenter.DefaultCenter.PostNotification (this, "FreashPage");
	}
}
