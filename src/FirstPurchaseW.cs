/*
 * Empty Widget panel whose only behaviour is calling the Widget base DestroyWidget when the object
 * is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;

public class FirstPurchaseW : Widget
{
    public FirstPurchaseW()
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
