/*
 * Base for transport clients that wraps a ClientSession2 and exposes started, stopped and
 * message-received callbacks through ITimedEventSource. The constructor creates the session from
 * the settings, address and log sink, and wires the session's event and channel handlers to this
 * class. The private fields keep the client's name, label, identifier, auth info, flags,
 * connection state and several version values, and are hidden from the debugger view. A static
 * ClientFactory is shared by every client.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

internal abstract partial class TransportClientBase : ITimedEventSource
{
    /// <summary>
    /// Holds the logSink passed to the constructor, the same object the session receives.
    /// </summary>
    public readonly ILogger Logger;
    /// <summary>
    /// Created once in the constructor and never replaced, since it is readonly.
    /// </summary>
    public readonly ClientSession2 Session;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string name;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<ITimedEventSource> started;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<ITimedEventSource> stopped;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string label;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string identifier;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Action<ITimedEventSource, BaseMessage> messageReceived;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private AuthInfo authInfo;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Version firmwareVersion;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Version hardwareVersion;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Version protocolVersion;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private uint flags;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool connected;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Version bootloaderVersion;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Version minimumVersion;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Version latestVersion;
    /// <summary>
    /// Static, so one factory is shared by every instance of every derived client.
    /// </summary>
    public static ClientFactory Factory;

    protected TransportClientBase(ConnectionSettings5 settings, string address, LogSink logSink)
    {
        Logger = logSink;
        // The session must exist before its handlers are set, so this order is required.
        Session = new ClientSession2(settings, address, logSink);
        // Handlers are attached before any derived constructor body runs, so session events route
        // to OnClientEvent and OnChannelOpened from the start.
        Session.SetEventHandler(OnClientEvent);
        Session.SetChannelHandler(OnChannelOpened);
    }
}
