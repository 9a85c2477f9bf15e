/// <summary>
/// Immutable frame header carrying identifier, mask, length, flags and timestamp; isExtended marks
/// an extended identifier format.
/// </summary>
internal sealed class PacketHeader4 : FrameBase
{
    private readonly bool isExtended;
    private readonly int channel;
    private readonly uint identifier;
    private readonly uint mask;
    private readonly int length;
    private readonly int flags;
    private readonly uint timestamp;

    internal PacketHeader4(bool isExtended, int channel, uint identifier, uint mask, int length, int flags, uint timestamp)
    {
        this.isExtended = isExtended;
        this.channel = channel;
        this.identifier = identifier;
        this.mask = mask;
        this.length = length;
        this.flags = flags;
        this.timestamp = timestamp;
    }
}
