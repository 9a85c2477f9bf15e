using System.Collections.Generic;

/// <summary>
/// Static queue shared by every caller, with no locking shown around the list.
/// </summary>
internal static class PendingQueue
{
	private static readonly List<IntegerSet> items;

	private sealed class Entry
	{
		public int Value;
	}
}
