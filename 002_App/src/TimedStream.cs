using System.Diagnostics;

internal sealed class TimedStream : TimedBinaryWriter
{
    public TimedStream(Stream stream, TimeSpan timeout, TimeSpan delay, TimeSpan idleTimeout) : base(stream, timeout, delay)
    {
        // Zero or negative idle timeouts are rejected, so IdleTimeout is always positive.
        if (idleTimeout <= TimeSpan.Zero)
        {
            throw new ArgumentOutOfRangeException();
        }

        this.IdleTimeout = idleTimeout;
    }

    public readonly TimeSpan IdleTimeout;

    public readonly ItemHolder Items = new();

    /// <summary>
    /// Stays at DateTime's default until set elsewhere.
    /// </summary>
    private DateTime lastActivity;

    /// <summary>
    /// Hidden from the debugger view.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Action timeoutCallback;
}
