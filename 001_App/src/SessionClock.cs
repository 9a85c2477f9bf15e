using System;

/// <summary>
/// The clock a tracking session runs on (missing from the tree, written from its callers): it
/// keeps the handlers to call when it starts, stops and is reset.
/// </summary>
internal sealed class SessionClock
{
	private Action started;

	private Action stopped;

	private Action reset;

	public void AddStarted(Action handler)
	{
		started += handler;
	}

	public void AddStopped(Action handler)
	{
		stopped += handler;
	}

	public void AddReset(Action handler)
	{
		reset += handler;
	}
}
