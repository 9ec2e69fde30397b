/*
 * Turns a held UI element into a smooth 0..1 input that ramps up while pressed and back down when
 * released.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RCCUIController : MonoBehaviour, IPointerUpHandler, IEventSystemHandler, IPointerDownHandler {

	public float input;
	bool pressing = false;
	public float sensitivity = 3f;    

	public void OnPointerDown(PointerEventData eventData)
	{
		pressing = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		pressing = false;
	}

	void Update()
	{
		// At sensitivity 3, the value goes from 0 to 1 in about a third of a second; it is then
		// clamped to 0..1.
		if (pressing)
			input += Time.deltaTime * sensitivity;
		else
			input -= Time.deltaTime * sensitivity;

		if (input < 0f)
			input = 0f;

		if (input > 1f)
			input = 1f;
	}


}
