/// <summary>
/// Byte payload with a size field; built with base 121 and active count 1000.
/// </summary>
internal sealed class BufferRecord2 : SizedBuffer<byte[]>
{
	public byte[] Payload;

	public uint Size;

	public BufferRecord2()
		: base(121)
	{
		SetActiveCount(1000);
	}
}
