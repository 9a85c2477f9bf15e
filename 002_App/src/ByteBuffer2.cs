/// <summary>
/// Byte-array result operation with base value 243, 1000 retries and delay 200.
/// </summary>
internal sealed class ByteBuffer2 : ResultOperation2<byte[]>
{
    public uint Value;
    public ByteBuffer2() : base(243)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
