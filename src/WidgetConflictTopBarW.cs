/*
 * Panel widget that lays itself out for whether a TopBarW exists. With a top bar, it lowers the
 * panel root's top edge by topBarTopAdjustValue and shows the top-bar items. Without one, it keeps
 * the edge at zero and shows the close button and the other items.
 */
using UnityEngine;
using System.Collections.Generic;
using milaTor.Widget;
using UnityEngine.UI;

[ExecuteInEditMode]
public class WidgetConflictTopBarW : Widget {

	public RectTransform panelRootAdjustTopAnchor;
	public GameObject closeButton;
	public float topBarTopAdjustValue = -80;
	public List<GameObject> itemWithTopbar = new List<GameObject> ();
	public List<GameObject> itemsWithoutTopbar = new List<GameObject>();
	public bool hasTopBar = true;
	protected override void Awake () {
		base.Awake();
		CheckAdjust ();
	}
	[ContextMenu("CheckAdjust")]
	public void CheckAdjust() {
		// Reads TopBarW.instance, which is set in TopBarW.Awake, so the result depends on that
		// Awake having run first.
		SetState (TopBarW.instance!=null);
	}
	public void SetState(bool withTopBar){
		hasTopBar = withTopBar;
		if (panelRootAdjustTopAnchor != null) {
			if (hasTopBar) {
				panelRootAdjustTopAnchor.offsetMax = new Vector2 (0, topBarTopAdjustValue);
			} else {
				panelRootAdjustTopAnchor.offsetMax = new Vector2 (0, 0);
			}
		}
		UnlockTypePanel.ToggleOjectActive (closeButton, !hasTopBar);
		UnlockTypePanel.ToggleOjectActive (itemWithTopbar,hasTopBar);
		UnlockTypePanel.ToggleOjectActive (itemsWithoutTopbar,!hasTopBar);
	}
}
