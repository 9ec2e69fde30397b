using System;

/// <summary>
/// The RewardWatchAdButton of a list item (the daily bonus): the same button, whose
/// availableActionButton takes this type.
/// </summary>
public class RewardWatchAdButtonItem : RewardWatchAdButton
{
	public new Action<RewardWatchAdButtonItem> availableActionButton;

	protected override void OnAvailable () {
		if (availableActionButton != null) {
			availableActionButton (this);
		}
	}
}
