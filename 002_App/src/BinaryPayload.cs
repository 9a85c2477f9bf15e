internal sealed class BinaryPayload : BufferBase<byte[]>
{
    public byte[] Payload;

    /// <summary>
    /// Buffer type 34 retries up to 1000 times. The froo(200) value is passed to the base
    /// unchanged.
    /// </summary>
    public BinaryPayload()
        : base(34)
    {
        SetRetryCount(1000);
        froo(200);
    }
}
