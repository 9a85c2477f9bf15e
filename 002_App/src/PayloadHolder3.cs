/// <summary>
/// Byte-array record handler exposing one public Payload array.
/// </summary>
internal sealed class PayloadHolder3 : RecordHandlerBase<byte[]>
{
    public byte[] Payload;
}
