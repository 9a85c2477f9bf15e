/// <summary>
/// Payload block with checksum, offset, length and flags; built with base 183 and active count
/// 5000.
/// </summary>
internal sealed class ExtendedBlock : SizedBuffer<byte[]>
{
	public byte[] Payload;

	public uint Checksum;

	public uint Offset;

	public uint Length;

	public int Flags;

	public ExtendedBlock()
		: base(183)
	{
		SetActiveCount(5000);
	}
}
