/*
 * A scheduled worker that stores four integer settings and an enabled flag. Its nested types form
 * batches, each holding segments that in turn hold cells.
 */
using System.Collections.Generic;

internal sealed class ScheduleRule
	: WorkerBase
{
    /// <summary>
    /// This list is not created here, so it stays null until it is assigned.
    /// </summary>
    private List<Batch> batches;
    private readonly int firstValue;
    private readonly int secondValue;
    private readonly int thirdValue;
    private readonly int fourthValue;
    private readonly bool isEnabled;

	public ScheduleRule(int first, int second, int third, int fourth, bool enabled)
		: base(StringResolver3.Resolve(780389862), ChannelKind.Scheduled)
	{
		firstValue = first;
		secondValue = second;
		thirdValue = third;
		fourthValue = fourth;
		isEnabled = enabled;
	}

    public sealed class Segment
    {
        public List<Cell> Items = [];
    }

    public sealed class Batch
    {
        public List<Segment> Segments = [];

        /// <summary>
        /// New batches start at priority 1.
        /// </summary>
        public byte Priority = 1;
    }
}
