/*
 * Throttling state with two timestamps, a counter, a report model and two id lists, all hidden
 * from the debugger. The timestamps start at DateTime.MinValue and the counter at zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class ThrottleState
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime firstTime;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime secondTime;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int counter;

	/// <summary>
	/// Field initializers give each instance its own report and id lists.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ReportModel report = new ReportModel();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private List<ushort> firstIds = new List<ushort>();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private List<ushort> secondIds = new List<ushort>();
}
