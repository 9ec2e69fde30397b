using UnityEngine;

/// <summary>
/// A thief in free ride: the player's car touching it takes its cash once (OnCash).
/// </summary>
public class FreeModeThief : MonoBehaviour
{
	public delegate void CashEvent();

	public static event CashEvent OnCash;

	bool caught;

	void OnTriggerEnter(Collider other)
	{
		if (caught || other.gameObject.tag != "Player")
			return;
		caught = true;
		if (OnCash != null)
			OnCash();
		gameObject.SetActive(false);
	}
}
