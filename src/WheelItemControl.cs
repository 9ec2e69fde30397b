/// <summary>
/// The garage's wheel list: the PaintItemControl of the shown car's wheels (tempwheel, nowwheel).
/// </summary>
public class WheelItemControl : PaintItemControl
{
	protected override CarItemsView.ItemType type { get { return CarItemsView.ItemType.wheel; } }
}
