// Stand-in for the engine's script attributes; the editor commands of [ContextMenu] run from the
// host's menu command.
using System;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public readonly string menuItem;

		public ContextMenu (string itemName) { menuItem = itemName; }
	}
}
