// Leaving the game: Escape on a menu scene asks for an interstitial and opens the exit dialog.
using System.Linq;
using UnityEngine;
using Xunit;

public class ExitGameTests : GameTest
{
	/// <summary>
	/// Counts root objects named ExitGame, so an open dialog gives 1 and a closed one gives 0.
	/// </summary>
	static int Dialogs () { return Host.Roots ().Count (go => go.name == "ExitGame"); }

	[Fact]
	public void EscapeOnCoverOpensTheDialogWhoseButtonsCloseQuitOrPromote ()
	{
		Host.LoadScene ("Cover");
		Host.Step ();
		Press (KeyCode.Escape);
		Assert.Contains ("ZallalinSDK: interstitial", log.ToString ());
		Assert.Equal (1, Dialogs ());

		Click ("ExitGame/No");
		Assert.Equal (0, Dialogs ());
		Assert.False (Host.QuitRequested);

		// The dialog is reopened before each button is tested, because each button closes it.
		Press (KeyCode.Escape);
		Click ("ExitGame/MoreGames");
		Assert.Contains ("WelbeVel: more games", log.ToString ());
		Assert.Equal (0, Dialogs ());

		Press (KeyCode.Escape);
		Click ("ExitGame/Yes");
		Assert.True (Host.QuitRequested);
	}

	[Fact]
	public void ASecondEscapeOpensNoSecondDialog ()
	{
		Host.LoadScene ("Cover");
		// No Host.Step runs between the load and the two presses, yet the count after them must be
		// exactly one dialog.
		Press (KeyCode.Escape);
		Press (KeyCode.Escape);
		Assert.Equal (1, Dialogs ());
	}

	[Fact]
	public void EscapeInTheLoadingSceneOpensNothing ()
	{
		Host.LoadScene ("Cover");
		// Cover is loaded first and then replaced by Loading. The checks require that an object
		// named Main exists there while Escape logs no interstitial and opens no dialog.
		Host.LoadScene ("Loading");
		Press (KeyCode.Escape);
		Assert.NotNull (GameObject.Find ("Main"));
		Assert.Equal (0, Dialogs ());
		Assert.DoesNotContain ("interstitial", log.ToString ());
	}
}
