using System;
using System.Collections.Generic;

/// <summary>
/// One recorded chart entry of a tracking session (missing from the tree). The session keeps its
/// samples, events, markers and alerts as lists of these; windows that show its values listen to it
/// and take themselves off when they close.
/// </summary>
internal sealed class ChartData
{
	private readonly List<Action<ChartData, double>> listeners = new List<Action<ChartData, double>>();

	public void RemoveListener(Action<ChartData, double> listener)
	{
		lock (listeners)
		{
			listeners.Remove(listener);
		}
	}
}
