// Menus: the scene flow, the top bar, the back button and the money display, then the widget
// stack, notifications and tweens they rest on.
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests start from the cover or garage scene loaded into GameTest's fresh engine.
/// </summary>
public class MenuTests : GameTest
{
	static void Cover ()
	{
		Host.LoadScene ("Cover");
		Host.Step ();
	}

	static ThreeStateButton Bar (string name) { return Host.Find ("Canvas/TopBar/" + name).GetComponent<ThreeStateButton> (); }

	[Fact]
	public void PlayGoesThroughLoadingToTheGarageAndBackKeepingTheSingletons ()
	{
		// Set before the cover loads; with it set, Play goes through Loading to the garage.
		PlayerPrefs.SetInt ("FristTime", 1);
		Cover ();
		// The singletons are captured before any scene change, so Assert.Same can prove the round
		// trip reuses them.
		Main main = Main.Sington ();
		ModeInfo info = ModeInfo.GetSington ();
		Click ("Canvas/Cover/Start");
		Click ("Canvas/ModelPanel/CareerTab");
		Click ("Canvas/ModelPanel/ShowPlayButton/Play");
		// Right after Play the Loading scene is current, and 1.1 seconds later it is the garage.
		Assert.Equal ("Loading", Application.loadedLevelName);
		Host.RunSeconds (1.1f);
		Assert.Equal ("Garage", Application.loadedLevelName);

		Click ("Canvas/Back");
		Host.RunSeconds (1.1f);
		Assert.Equal ("Cover", Application.loadedLevelName);
		Assert.Same (main, Main.Sington ());
		Assert.Same (info, ModeInfo.GetSington ());
	}

	[Fact]
	public void TopBarButtonsOpenOrCloseTheirPanelsOneChosenAtATime ()
	{
		Cover ();
		WidgetManager wm = WidgetManager.Instance;
		// Choosing Outlets after Daily leaves a single widget on the stack and clears Daily's
		// choice.
		Click ("Canvas/TopBar/Daily");
		Click ("Canvas/TopBar/Outlets");
		Host.RunSeconds (1f);
		Assert.True (wm.CheckTopWidget (WidgetName.OutletsPanel));
		Assert.Equal (1, wm.nowStackSize);
		Assert.True (Bar ("Outlets").choosed);
		Assert.False (Bar ("Daily").choosed);
		// Pressing the chosen button again closes its panel and empties the stack.
		Click ("Canvas/TopBar/Outlets");
		Host.RunSeconds (1f);
		Assert.Equal (0, wm.nowStackSize);
		Assert.False (Bar ("Outlets").choosed);

		Transform icon = Host.Find ("Canvas/TopBar/Setting/Icon").transform;
		Click ("Canvas/TopBar/Setting");
		Host.RunSeconds (0.4f);
		Assert.True (wm.CheckTopWidget (WidgetName.SettingPanel));
		// The settings icon turns half a turn on open and back on close. DeltaAngle compares the
		// angles modulo 360, to three decimal places.
		Assert.Equal (0f, Mathf.DeltaAngle (icon.localEulerAngles.z, 180f), 3);
		Click ("Canvas/TopBar/Setting");
		Host.RunSeconds (0.4f);
		Assert.Equal (0f, Mathf.DeltaAngle (icon.localEulerAngles.z, 0f), 3);

		Click ("Canvas/TopBar/Cash");
		Host.RunSeconds (0.4f);
		Assert.True (wm.CheckTopWidget (WidgetName.ShopPanle));
		// The Cash button itself scales to zero while the shop is open.
		Assert.Equal (Vector3.zero, Host.Find ("Canvas/TopBar/Cash").transform.localScale);
	}

	[Fact]
	public void BackClosesThePanelThenTheLevelPanelThenGoesToCoverIgnoringADoubleClick ()
	{
		Host.LoadScene ("Garage");
		Host.Step ();
		Click ("Canvas/Play");
		Click ("ModesSelectPanel/ModeSelect/Play");
		// 2.5 seconds lets the daily panel and the level panel both come up.
		Host.RunSeconds (2.5f);
		Assert.True (WidgetManager.Instance.CheckTopWidget (WidgetName.DailyPanel));
		Assert.True (LevelAndScenePanelControl.instance.isShow);

		Click ("Canvas/Back");
		// The first Back pops only the daily panel.
		Assert.Equal (0, WidgetManager.Instance.nowStackSize);
		Click ("Canvas/Back");
		// A Back straight after is dropped as a double click, so the level panel stays; after a
		// second, the next Back closes it.
		Assert.Contains ("Ignore Double Click", log.ToString ());
		Assert.True (LevelAndScenePanelControl.instance.isShow);
		Host.RunSeconds (1f);
		Click ("Canvas/Back");
		Assert.False (LevelAndScenePanelControl.instance.isShow);
		Host.RunSeconds (1f);
		// With nothing left open, Back leaves for the cover after its 1.1-second transition.
		Click ("Canvas/Back");
		Host.RunSeconds (1.1f);
		Assert.Equal ("Cover", Application.loadedLevelName);
	}

	[Fact]
	public void CoinCounterCountsToTheNewBalanceHelpAndSocialOpenAndClose ()
	{
		Cover ();
		Text money = Host.Find ("Canvas/TopBar/Money").GetComponent<Text> ();
		Assert.Equal ("2000", money.text);
		// The counter climbs toward the new balance over time: after one second it is partway, and
		// after 1.6 seconds it reads exactly 3000.
		Main.EarnMoney (1000, false, false);
		Host.RunSeconds (1f);
		Assert.InRange (int.Parse (money.text), 2001, 2999);
		Host.RunSeconds (0.6f);
		Assert.Equal ("3000", money.text);

		Click ("Canvas/Cover/HelpButton");
		Host.RunSeconds (0.4f);
		Assert.Equal (Vector3.one, Host.Find ("Canvas/Help").transform.localScale);
		Click ("Canvas/Help/Back");
		Assert.Equal ("Cover", Application.loadedLevelName);
		Assert.False (Host.Find ("Canvas/Help").activeSelf);

		Transform social = Host.Find ("Canvas/SocialButtons").transform;
		Click ("Canvas/Social");
		Host.RunSeconds (0.4f);
		Assert.Equal (Vector3.one, social.localScale);
		Click ("Canvas/Social");
		Host.RunSeconds (0.4f);
		Assert.Equal (Vector3.zero, social.localScale);
	}

	[Fact]
	public void ANotificationReachesOnlyItsObservers ()
	{
		Cover ();
		// Loading the cover twice replaces the first scene's objects, and the later posts must
		// then raise no exception.
		Cover ();
		Bar ("Daily").SetChoosed (true);
		// The bar is not reached by OnBack, so Daily stays chosen; SetAllUnchoosed does reach it.
		NotificationCenter.DefaultCenter.PostNotification (null, "OnBack");
		Assert.True (Bar ("Daily").choosed);
		NotificationCenter.DefaultCenter.PostNotification (null, "SetAllUnchoosed");
		Assert.False (Bar ("Daily").choosed);
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void AUITweenEndsAtItsTargetEvenWhilePaused ()
	{
		Cover ();
		Transform panel = Host.Find ("Canvas/ModelPanel").transform;
		// With game time stopped, the tween still moves, so UI tweens here run on unscaled time.
		Time.timeScale = 0;
		Click ("Canvas/Cover/Start");
		Host.RunSeconds (0.1f);
		// At 0.1 seconds the scale is partway; by 0.4 seconds it is exactly one.
		Assert.InRange (panel.localScale.x, 0.01f, 0.99f);
		Host.RunSeconds (0.3f);
		Assert.Equal (Vector3.one, panel.localScale);
		Click ("Canvas/ModelPanel/Close");
		Host.RunSeconds (0.4f);
		Assert.Equal (Vector3.zero, panel.localScale);
	}

	[Fact]
	public void ATweenStopsTheOneBeforeItAndAShowChainsOnlyItsOwnStep ()
	{
		GameObject go = new GameObject ("Mover");
		UITween move = go.AddComponent<UITween> ();
		move.tweenName = "Mover";
		move.tweenType = UITween.UITweenType.uiPosition;
		move.isTransfromPosition = true;
		move.showTargetPosition = new Vector3 (10, 0, 0);
		move.hidePosition = new Vector3 (-10, 0, 0);
		move.Show ();
		Host.RunSeconds (0.1f);
		// SetTarget during a show ends at the show target; SetHide below ends at the hide
		// position.
		move.SetTarget ();
		Host.RunSeconds (0.2f);
		Assert.Equal (move.showTargetPosition, go.transform.localPosition);
		move.Show ();
		Host.RunSeconds (0.1f);
		move.SetHide ();
		Host.RunSeconds (0.2f);
		Assert.Equal (move.hidePosition, go.transform.localPosition);
		move.Show ();
		Host.RunSeconds (0.3f);
		// A Hide straight after a finished Show starts a new tween, still running 0.3 seconds
		// later.
		move.Hide ();
		Host.RunSeconds (0.3f);
		Assert.True (UITween.GetIsTweening ("Mover"));

		UITween next = new GameObject ("Next").AddComponent<UITween> ();
		next.tweenName = "Next";
		// With showOverIsUseShow false, the show's end chains to Mover's own hide, and the hide's
		// end then shows Next. So Next is not shown at 0.6 seconds but is by 1.1.
		move.useTweenOverCall = true;
		move.ShowOverNextIDToPlayer = "Mover";
		move.showOverIsUseShow = false;
		move.HideOverNextIDToPlayer = "Next";
		move.Show ();
		Host.RunSeconds (0.6f);
		Assert.True (move.isHide);
		Assert.False (next.isShow);
		Host.RunSeconds (0.5f);
		Assert.True (next.isShow);
	}

	[Fact]
	public void TheWidgetStackShowsTheLastPushedAndPopsBackToTheOneBelow ()
	{
		Cover ();
		WidgetManager wm = WidgetManager.Instance;
		// The two pushes differ only in the last flag; after the second push, the panel below is
		// inactive.
		wm.Push (WidgetName.SettingPanel, true, false, false, false);
		wm.Push (WidgetName.DailyPanel, true, false, false, true);
		Host.RunSeconds (0.5f);
		Widget below = wm.GetWidget (WidgetName.SettingPanel);
		Assert.True (wm.CheckTopWidget (WidgetName.DailyPanel));
		Assert.False (below.gameObject.activeSelf);
		wm.Pop (true);
		Host.RunSeconds (0.5f);
		Assert.True (wm.CheckTopWidget (WidgetName.SettingPanel));
		Assert.True (below.gameObject.activeSelf);
		// Popping destroys the widget, so GetWidget no longer finds it.
		Assert.Null (wm.GetWidget (WidgetName.DailyPanel));
		wm.Pop (true);
		Host.RunSeconds (0.5f);
		Assert.Equal (0, wm.nowStackSize);
		// Unity's overloaded == reports the destroyed widget as null, which Assert.Null on the
		// reference would not.
		Assert.True (below == null);
	}
}
