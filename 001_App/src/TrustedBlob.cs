/// <summary>
/// Holds the raw bytes of a trust packet, either read to the end of the input or as one byte from a
/// code.
/// </summary>
internal sealed class TrustedBlob : MessageHandlerBase
{
    private readonly byte[] trustData;

    public TrustedBlob(BinaryInput input, bool newFormat) : base(PacketTag.Trust, newFormat)
    {
        trustData = input.ReadAll();
    }

    public TrustedBlob(int trustCode) : base(PacketTag.Trust)
    {
        trustData = new byte[] { (byte)trustCode };
    }
}
