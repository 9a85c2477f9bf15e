/// <summary>
/// Handler built from a logging channel snapshot: it passes the snapshot's Channel, PanelMode.None
/// and the logger to the base and keeps the snapshot.
/// </summary>
internal sealed class LoggingHandler2 : paa
{
    private readonly LoggingChannelBase snapshot;

    public LoggingHandler2(LoggingChannelBase snapshot, Microsoft.Extensions.Logging.ILogger logger)
        : base(snapshot.Channel, ServiceHub.PanelMode.None, logger)
    {
        this.snapshot = snapshot;
    }
}
