/*
 * Worker registered with its base under a resolved name as a thread channel. The constructor only
 * stores its five settings unchanged and leaves the session context and thread fields null.
 */
using System.Threading;

internal sealed class ThreadedSession : WorkerBase
{
    private readonly int interval;
    private readonly int timeout;
    private readonly ushort port;
    private readonly bool autoStart;
    private readonly uint identifier;
    private SessionContext context;
    private Thread thread;

    public ThreadedSession(int interval, int timeout, ushort port, bool autoStart, uint identifier)
        : base(StringTable3.Get(2084111087), ChannelKind.Thread)
    {
        this.interval = interval;
        this.timeout = timeout;
        this.port = port;
        this.autoStart = autoStart;
        this.identifier = identifier;
    }
}
