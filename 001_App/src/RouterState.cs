using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

internal sealed partial class RouterState {
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<RouterState, Message2?> messageReceived;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<RouterState, Message2?> messageSent;

    private readonly Func<HandshakeReply, bool> replyFilter;

    private readonly ProtocolClient client;

    public readonly ScannerStream sessionStore;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<RouterState>? closed;

    public readonly ConcurrentDictionary<byte, SessionState> handlersByCode;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<BatchItem> itemReceived;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<List<BatchItem>> batchReceived;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<byte, BaseCommand> commandReceived;

    /// <summary>
    /// A null header, or a header whose id is 0 or 65535, throws ArgumentOutOfRangeException before
    /// the client is created.
    /// </summary>
    public RouterState(MessageHeader header, Func<HandshakeReply, bool> filter, ILogger logger) {
        handlersByCode = new ConcurrentDictionary<byte, SessionState>();
        bool num = header == null || header.GetId() == 0 || header.GetId() == ushort.MaxValue;
        if (!num) {
            replyFilter = filter;
            // The client starts with no active key. Its address is set to 255 before Open, so it
            // opens with that address in place.
            client = new ProtocolClient(ActiveKey.None, logger);
            // The session store is wired to OnHandshakeReply at construction. replyFilter is
            // assigned first, so it is already set when that callback can run.
            sessionStore = new ScannerStream(OnHandshakeReply, header, logger);
            client.SetAddress(byte.MaxValue);
            client.Open();
            return;
        }
        throw new ArgumentOutOfRangeException();
    }
}
