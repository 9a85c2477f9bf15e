/// <summary>
/// Slot record over a byte-array packet handler; Offset and Flag are plain public fields.
/// </summary>
internal sealed class SlotEntry : PacketHandlerBase<byte[]>
{
	public uint Offset;

	public byte Flag;
}
