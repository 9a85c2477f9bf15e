/*
 * A channel that passes the request, source and logger to its base and adds a manual-reset event
 * that starts unsignaled.
 */
using System.Threading;
using Microsoft.Extensions.Logging;

internal sealed class ManualResetChannel : ChannelBase
{
    private readonly ManualResetEventSlim _signal = new ManualResetEventSlim();

    internal ManualResetChannel(RequestBase request, PacketSource source, ILogger logger) : base(request, source, logger)
    {
    }
}
