/*
 * Sets up a logging-channel worker with a resolved name and the given priority. Its thread, buffer
 * and logger start unset, and the retry limit is 3.
 */
using System.Threading;

using Microsoft.Extensions.Logging;

internal sealed class LoggingWorker : WorkerBase
{
    private readonly int priority;
    private Thread workerThread;
    private BatchKey batchKey;
    private SignalingBuffer buffer;
    private ILogger logger;
    private readonly int retryLimit = 3;

    public LoggingWorker(int priority) : base(mnz.cuol(1279417156), ChannelKind.Logging)
    {
        this.priority = priority;
    }
}
