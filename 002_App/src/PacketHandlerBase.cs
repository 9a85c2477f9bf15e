using Microsoft.Extensions.Logging;

/// <summary>
/// This is the base class for packet handlers. Subclasses share the session and logger, which are
/// stored without null checks.
/// </summary>
internal abstract class PacketHandlerBase
{
    protected readonly SessionBase2 session;
    protected readonly Microsoft.Extensions.Logging.ILogger logger;

    protected PacketHandlerBase(SessionBase2 session, ILogger logger)
    {
        this.session = session;
        this.logger = logger;
    }

    /// <summary>
    /// Subclasses receive each raw byte array through ProcessData.
    /// </summary>
    public abstract void ProcessData(byte[] bytes);
}
