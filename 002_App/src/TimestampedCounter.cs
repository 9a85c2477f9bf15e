/*
 * Holds a nullable timestamp, which is null until set, and a count that starts at 11.
 */
using System;

internal sealed class TimestampedCounter
{
	private DateTime? timestamp;

	private int count = 11;
}
