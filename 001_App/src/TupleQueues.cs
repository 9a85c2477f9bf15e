/*
 * Holds two public lists and one private pending list of (LogLevel2, int, int) tuples, plus a
 * closed flag; all three lists start empty.
 */
using System;
using System.Collections.Generic;

internal sealed class TupleQueues
{
	public TupleQueues()
	{
	}

	public readonly List<Tuple<LogLevel2, int, int>> Inputs = new List<Tuple<LogLevel2, int, int>>();

	public readonly List<Tuple<LogLevel2, int, int>> Outputs = new List<Tuple<LogLevel2, int, int>>();

	private List<Tuple<LogLevel2, int, int>> pending = new List<Tuple<LogLevel2, int, int>>();

	private bool closed;
}
