/// <summary>
/// Byte-array record handler exposing a public uint Length and a byte Data array.
/// </summary>
internal sealed class PayloadBuffer : RecordHandlerBase<byte[]>
{
    public uint Length;
    public byte[] Data;
}
