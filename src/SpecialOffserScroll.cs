using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's special offers: a badge counting down the rest of the day opens the offer items
/// (SpecialOfferButton); Back hides them again (MainBackButton) and brings the badge back while
/// inShowingTimer.
/// </summary>
public class SpecialOffserScroll : MonoBehaviour
{
	public static SpecialOffserScroll Instance;

	public GameObject itemsRoot;
	public GameObject timerRoot;
	public Text timerText;
	public bool inShowingItems;
	public bool inShowingTimer = true;

	void Awake () {
		Instance = this;
	}

	void OnDestroy () {
		if (Instance == this) {
			Instance = null;
		}
	}

	void Start () {
		hideSpecialOfferItems ();
		ToggleSpecialOfferTimer (inShowingTimer);
	}

	void Update () {
		if (inShowingTimer && timerText != null) {
			TimeSpan left = DateTime.Today.AddDays (1) - DateTime.Now;
			timerText.text = string.Format ("{0:00}:{1:00}:{2:00}", left.Hours, left.Minutes, left.Seconds);
		}
	}

	/// <summary>
	/// The badge's button: the items show in its place.
	/// </summary>
	public void showSpecialOfferItems () {
		inShowingItems = true;
		UnlockTypePanel.ToggleOjectActive (itemsRoot, true);
		ToggleSpecialOfferTimer (false);
	}

	public void hideSpecialOfferItems () {
		inShowingItems = false;
		UnlockTypePanel.ToggleOjectActive (itemsRoot, false);
	}

	public void ToggleSpecialOfferTimer (bool show) {
		UnlockTypePanel.ToggleOjectActive (timerRoot, show);
	}
}
