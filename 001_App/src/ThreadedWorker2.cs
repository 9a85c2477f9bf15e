/*
 * Sets up a data-channel worker that stores a size and leaves its queue and sending thread unset.
 */
using System.Threading;

internal sealed class ThreadedWorker2
	: WorkerBase
{
	private readonly int size_;
	private ChunkQueue queue_;
	private Thread sendingThread_;

	public ThreadedWorker2(int size)
		:
		base(kbn.cdoy(935643087), ChannelKind.Data)
	{
		size_ = size;
	}
}
