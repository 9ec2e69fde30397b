// Editor commands: a component's [ContextMenu] command runs from the host's menu, as the
// editor's menu runs it.
using UnityEngine;
using Xunit;

public class EditorCommandTests : GameTest
{
	[Fact]
	public void AContextMenuCommandRunsOnTheObjectAtItsPath ()
	{
		Host.LoadScene ("ingameDay");
		Host.Step ();
		LevelCreator tool = Host.Find ("LevelCreator").GetComponent<LevelCreator> ();
		Assert.True (Host.RunMenu (tool.gameObject, "CreatLevel"));
		Assert.Equal (2, tool.missionlist.Count);
		// The level built by the command keeps an empty slot in its mission list.
		Assert.Contains (tool.missionlist, m => m == null);
		Assert.Equal (2.5f, tool.startpoint.position.y, 3);
		Assert.True (Host.RunMenu (Host.Find ("Screenshot"), "GetScreenShot"));
		// The screenshot command hides the canvas at once. The check after the next Host.Step
		// shows it comes back within one frame.
		Assert.False (Host.Find ("Canvas").activeSelf);
		Host.Step ();
		Assert.True (Host.Find ("Canvas").activeSelf);

		Host.LoadScene ("Cover");
		Host.Step ();
		ThreeStateButton daily = Host.Find ("Canvas/TopBar/Daily").GetComponent<ThreeStateButton> ();
		Assert.True (Host.RunMenu (daily.gameObject, "SetChoosed"));
		Assert.True (daily.choosed);
		// RunMenu answers false for a command name the component does not define.
		Assert.False (Host.RunMenu (daily.gameObject, "NoSuchCommand"));
	}
}
