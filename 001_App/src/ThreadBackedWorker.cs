/*
 * Background-kind worker with a name from a resolved string, holding source and target chunk
 * owners plus buffer and thread fields.
 */
using System.Threading;

internal sealed class ThreadBackedWorker : WorkerBase
{
	private readonly ChunkOwner _source;

	private readonly ChunkOwner _target;

	private ChunkBuffer _buffer;

	private Thread _thread;

	public ThreadBackedWorker(ChunkOwner source, ChunkOwner target)
		: base(CipherKeyTableE.GetString(1975982070), ChannelKind.Background)
	{
		_source = source;
		_target = target;
	}
}
