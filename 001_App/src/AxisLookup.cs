using System.Collections.Generic;

/// <summary>
/// The units by their code (missing from the tree, written from its callers): every unit
/// definition enters itself here when it is made, the first one of a code stays.
/// </summary>
internal static class AxisLookup
{
	private static readonly Dictionary<UnitCode, ActionItem> units = new Dictionary<UnitCode, ActionItem>();

	internal static void Add(UnitCode code, ActionItem unit)
	{
		lock (units)
		{
			if (!units.ContainsKey(code))
			{
				units.Add(code, unit);
			}
		}
	}

	/// <summary>The unit of the code, or the fallback when no unit of that code was made.</summary>
	internal static ActionItem Find(UnitCode code, ActionItem fallback)
	{
		lock (units)
		{
			return units.TryGetValue(code, out ActionItem unit) ? unit : fallback;
		}
	}
}
