/*
 * A channel operation created with a mode from ModeTables and ReadonlyDisplay priority, which
 * records whether it initiates and how many credits it has.
 */
using System.Threading;

internal sealed class ThreadedChannel : Operation
{
	private readonly bool isInitiator;

	private readonly ushort credits = 256;

	private BoundedByteBuffer buffer;

	private Thread workerThread;

	public ThreadedChannel(bool initiator)
		: base(ModeTables.adjv(1485311353), WorkerPriority.ReadonlyDisplay)
	{
		isInitiator = initiator;
	}

	public ThreadedChannel(bool initiator, ushort numCredits)
		: this(initiator)
	{
		// The 256 initializer runs first and this assignment then replaces it, so (true, 64)
		// leaves 64 credits.
		credits = numCredits;
	}
}
