using System.Collections.Generic;

/// <summary>
/// The charts of the tracking session that is running (missing from the tree, written from its
/// callers): Current is null while none runs. Windows that listen to its charts' values take
/// themselves off when they close.
/// </summary>
internal sealed class ChartHost
{
	public static ChartHost Current;

	public readonly ChartList Charts = new ChartList();

	internal sealed class ChartList
	{
		public readonly List<ChartData> Items = new List<ChartData>();
	}
}
