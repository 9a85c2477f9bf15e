using System.Threading;
using Microsoft.Extensions.Logging;

/// <summary>
/// Owns a thread and a logger; the thread lifetime is managed elsewhere.
/// </summary>
internal sealed class BackgroundWorker2 : WorkerBase
{
	private byte[] buffer;

	private Thread thread;

	private BatchKey batchKey;

	private AppService service;

	private ResourceSpec resourceSpec;

	private ILogger logger;
}
