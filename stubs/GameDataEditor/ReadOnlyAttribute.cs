// Stand-in for the GameDataEditor runtime: the ReadOnly inspector attribute (no editor here, so it
// marks the field and does nothing else).
using System;

namespace GameDataEditor
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ReadOnlyAttribute : Attribute
	{
	}
}
