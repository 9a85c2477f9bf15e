/*
 * Holds open and closed flags and three manual-reset events for opened, closed and aborted, all
 * created unsignaled, together with a client config and an optional logger that defaults to null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Microsoft.Extensions.Logging;

internal sealed class WaitableGate
{
    private bool isOpen;
    private readonly ClientConfig config;
    private readonly ILogger logger;
    private bool isClosed;
    private readonly ManualResetEventSlim openedEvent = new ManualResetEventSlim(false);
    private readonly ManualResetEventSlim closedEvent = new ManualResetEventSlim(false);
    private readonly ManualResetEventSlim abortedEvent = new ManualResetEventSlim(false);

    public WaitableGate(ClientConfig config, ILogger logger = null)
    {
        this.config = config;
        this.logger = logger;
    }
}
