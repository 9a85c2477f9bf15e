/// <summary>
/// Literal-data packet read in order: a format byte, a one-byte name length, that many name bytes,
/// then a timestamp in seconds, stored as milliseconds (times 1000).
/// </summary>
internal sealed class TimedPayload : LinkedHandler
{
    private readonly int format;
    private readonly byte[] fileName;
    private readonly long modificationTime;

    internal TimedPayload(BinaryInput input, bool newFormat) : base(input, PacketTag.LiteralData, newFormat)
    {
        format = input.ReadByte();
        int nameLength = input.ReadByte();
        fileName = new byte[nameLength];
        input.ReadFully(fileName);
        modificationTime = TimestampReader.ReadSeconds(input) * 1000L;
    }
}
