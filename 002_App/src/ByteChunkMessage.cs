internal sealed class ByteChunkMessage : StatefulHandler<byte[]>
{
    public byte flag;
    public byte[] payload;

    /// <summary>
    /// Message type 18 is retried up to 1000 times with a delay of 200 between attempts.
    /// </summary>
    public ByteChunkMessage() : base(18)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
