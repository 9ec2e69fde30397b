/*
 * Empty Widget panel that only calls the Widget base DestroyWidget when it is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class DailyPanelW : Widget
{
    public DailyPanelW()
    {
    }

    protected override void Awake()
    {
    }

    private void Start()
    {
    }

    private void OnDestroy()
    {
        base.DestroyWidget();
    }
}
