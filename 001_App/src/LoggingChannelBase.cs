/*
 * Base for content models backed by a ServiceHub. The constructor keeps the logger, creates a hub
 * with the given name and logger, and registers HandleReceived overloads for incoming records and
 * readers. The class also exposes open, close and frame events, along with connection and
 * descriptive properties.
 */
using System;
using Microsoft.Extensions.Logging;

internal abstract partial class LoggingChannelBase : ContentModel {
    protected readonly ILogger Logger;
    public readonly ServiceHub Channel;
    internal HandshakeState pendingState;
    internal ByteTextWrapper handshakeInfo;
    internal bool isClosed;

    public event Action<ContentModel> Opened;
    public event Action<ContentModel> Closed;
    public string DisplayName { get; set; }
    public string Address { get; set; }
    public string Version { get; set; }
    public string Description { get; set; }
    public event Action<ContentModel, IFrameSink> FrameReceived;
    public bool IsConnected { get; set; }

    protected LoggingChannelBase(ILogger logger, string name) {
        Logger = logger;
        Channel = new ServiceHub(name, logger);
        Channel.AddRecordHandler(new Action<ByteTextRecord>(HandleReceived));
        Channel.AddReaderHandler(new Action<AsyncReaderBase<byte[]>>(HandleReceived));
    }
}
