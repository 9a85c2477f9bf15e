/*
 * Stores two integers, host and port, for a worker base given a name string and the Worker channel
 * kind.
 */
using System.Threading;
internal sealed class ThreadedWorker : WorkerBase
{
	private readonly int host;

	private readonly int port;

	private krb client;

	private Thread thread;

	public ThreadedWorker(int host, int port)
		: base(doa.aqzk(764490628), ChannelKind.Worker)
	{
		this.host = host;
		this.port = port;
	}
}
