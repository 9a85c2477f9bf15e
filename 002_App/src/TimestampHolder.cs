/// <summary>
/// Holds a public long timestamp, zero until assigned.
/// </summary>
internal sealed class TimestampHolder
{
    public long Timestamp;
}
