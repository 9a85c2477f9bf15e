/*
 * Holds the fields of an IChannel<byte[]> implementation built over a public Stream: a logger, a
 * read thread, a received-data callback and a close-on-dispose flag, of which the constructor sets
 * only the logger.
 */
using System;
using System.Buffers;
using System.IO;
using System.Threading;
using Microsoft.Extensions.Logging;

internal sealed class ByteStreamReceiver : IChannel<byte[]>
{
    private readonly ILogger logger;
    public Stream BaseStream;
    private Thread readThread;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<IChannel<byte[]>, byte[]> dataReceived;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly bool closeOnDispose;

    public ByteStreamReceiver(ILogger logger)
    {
        this.logger = logger;
    }
}
