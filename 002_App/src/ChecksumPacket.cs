internal sealed class ChecksumPacket : StatefulHandler<byte[]>
{
    public uint checksum;
    public byte[] data;

    /// <summary>
    /// Message type 57 uses the same retry count of 1000 and delay of 200 as type 18.
    /// </summary>
    public ChecksumPacket() : base(57)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
