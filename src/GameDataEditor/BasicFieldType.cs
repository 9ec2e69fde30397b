/*
 * Power-of-two flags combine by bitwise OR, so Int | Float equals 6.
 */
using UnityEngine;
using System;
using GameDataEditor;

namespace GameDataEditor
{
	[Flags]
	public enum BasicFieldType
	{
		Undefined = 0,
		Bool = 1,
		Int = 2,
		Float = 4,
		String = 8,
		Vector2 = 16,
		Vector3 = 32,
		Vector4 = 64,
		Color = 128
	}
}
