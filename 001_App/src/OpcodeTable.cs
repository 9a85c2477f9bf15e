/*
 * Maps six keys resolved from TertiaryByteTables to pairs of an integer code and an AxisInfo. Keys
 * match by ordinal, case-sensitive comparison. Two pairs of entries share an AxisInfo value but
 * have different codes. A one-element keyword array sits alongside the map.
 */
using System;
using System.Collections.Generic;

internal sealed class OpcodeTable : RequestBase2
{
	private static readonly string[] keywords = new string[] { TertiaryByteTables.byje(1847232723) };

	/// <summary>
	/// If two resolved keys were equal, the collection initializer's Add would throw inside the
	/// static initializer.
	/// </summary>
	private static readonly Dictionary<string, ValueTuple<int, AxisInfo>> codes = new Dictionary<string, ValueTuple<int, AxisInfo>>(StringComparer.Ordinal)
	{
		{
			TertiaryByteTables.byje(459058155),
			new ValueTuple<int, AxisInfo>(2135, (AxisInfo)DocumentType.sko)
		},
		{
			TertiaryByteTables.byje(1845208270),
			new ValueTuple<int, AxisInfo>(2331, (AxisInfo)PressureUnit.dndy)
		},
		{
			TertiaryByteTables.byje(1759847148),
			new ValueTuple<int, AxisInfo>(2340, (AxisInfo)PressureUnit.dndy)
		},
		{
			TertiaryByteTables.byje(67244800),
			new ValueTuple<int, AxisInfo>(2124, (AxisInfo)ScaleKind.Tertiary)
		},
		{
			TertiaryByteTables.byje(319940208),
			new ValueTuple<int, AxisInfo>(2127, (AxisInfo)ScaleKind.Tertiary)
		},
		{
			TertiaryByteTables.byje(858431019),
			new ValueTuple<int, AxisInfo>(2111, (AxisInfo)ToleranceLevel.arlu)
		}
	};
}
