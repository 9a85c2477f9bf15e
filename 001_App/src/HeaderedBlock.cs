/// <summary>
/// Payload block with checksum, offset, length and flags; built with base 35 and active count 5000.
/// </summary>
internal sealed class HeaderedBlock : SizedBuffer<byte[]>
{
	public byte[] Payload;

	public uint Checksum;

	public uint Offset;

	public uint Length;

	public int Flags;

	public HeaderedBlock()
		: base(35)
	{
		SetActiveCount(5000);
	}
}
