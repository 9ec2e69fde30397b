/*
 * Shows the player's money on a label, refreshing it every half second from the user data and, by
 * default, grouping digits with commas. In the scene named by disableAddButtonSceneName the add
 * button is disabled and the background swaps to the disabled sprite; elsewhere the button is
 * enabled with the normal sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coins : MonoBehaviour
{
	public Text text;

	public Button addButton;

	public Image addButtonImage;

	public Image bg;

	public Sprite normalSprite;

	public Sprite disableAddButtonSprite;

	public bool separatedNumber = true;

	public string disableAddButtonSceneName = "Shop";

	private void Start()
	{
		// bg is used with no null check in both branches, so it must always be assigned.
		if (this.addButton != null && Application.loadedLevelName == this.disableAddButtonSceneName)
		{
			this.addButton.enabled = false;
			this.bg.sprite = this.disableAddButtonSprite;
			if (this.addButtonImage != null)
			{
				this.addButtonImage.enabled = false;
			}
		}
		else
		{
			if (this.addButton != null)
			{
				this.addButton.enabled = true;
			}
			if (this.addButtonImage != null)
			{
				this.addButtonImage.enabled = true;
			}
			this.bg.sprite = this.normalSprite;
		}
		// First refresh comes after 0.01 s, then one every 0.5 s.
		base.InvokeRepeating("FreashCoins", 0.01f, 0.5f);
	}

	[ContextMenu("FreashCoins")]
	private void FreashCoins()
	{
		this.text.text = string.Empty + Main.Sington().GetUserData().money;
		if (this.separatedNumber)
		{
			this.text.text = Coins.ToSeparatedNumber(this.text.text, 3, ",");
		}
	}

	public void OnShop()
	{
		ChangeScene.StartChange("Shop", 2f);
	}

	/// <summary>
	/// Walks left from the decimal point and inserts the separator after every third digit, never
	/// at the start. For "1234567": at index 4 the count is 3, giving "1234,567"; at index 1 the
	/// count is 6, giving "1,234,567". Inserting there does not move the lower indices still to be
	/// visited.
	/// </summary>
	public static string ToSeparatedNumber(string targetString, int targetSeparatedCount = 3, string targetSeparatedString = ",")
	{
		string separated = targetString;
		int digitCount = 0;
		int pointIndex = targetString.LastIndexOf(".");
		if (pointIndex == -1)
		{
			pointIndex = targetString.Length;
		}
		for (int index = pointIndex - 1; index >= 0; index--)
		{
			digitCount++;
			if (digitCount % targetSeparatedCount == 0 && digitCount != 0 && index != 0)
			{
				Debug.Log("temp : " + digitCount + " Index : " + index);
				separated = separated.Insert(index, targetSeparatedString);
			}
		}
		Debug.Log("OldCount");
		return separated;
	}
}
