/// <summary>
/// State of a compression session.
/// </summary>
internal sealed class SessionState10
{
    internal int Version;
    internal int Flags;
    internal long Position;
    internal int Pending;
    internal int Checksum;
    internal int Marker;
    internal DeflateState2 Handler;
    /// <summary>
    /// Counters is allocated with a single element at construction, so only index 0 is valid until
    /// the array is replaced.
    /// </summary>
    internal long[] Counters = new long[1];

    public SessionState10()
    {
    }

    private static readonly byte[] SyncMarker = new byte[] { 0, 0, 255, 255 };
}
