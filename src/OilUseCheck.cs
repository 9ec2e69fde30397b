/*
 * Attached to a pressable UI control: pointer down and up switch OilAdder's decreaseOil flag. Each
 * frame in free or mission mode, it zeroes the named input axis once the oil runs out, so that
 * input stops.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using UnityStandardAssets.CrossPlatformInput;

public class OilUseCheck : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    public string oilAxis = "Vertical";



    void Start()
    {

    }

    void Update()
    {
        if (ModeInfo.GetSington().IsInFreeMode || ModeInfo.GetSington().IsInMissionMode)
        {
            CheckUse();
        }
    }

    public void CheckUse()
    {
        // Checked every frame, so the axis keeps being zeroed while the oil stays at or below
        // zero.
        if (OilAdder.GetSington().OilPesent() <= 0)
        {
            CrossPlatformInputManager.SetAxisZero(oilAxis);
        }

       
    }



    public void OnPointerDown(PointerEventData eventData)
    {
        OilAdder.GetSington().decreaseOil = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        OilAdder.GetSington().decreaseOil = false;
    }
}
