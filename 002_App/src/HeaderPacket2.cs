/// <summary>
/// Builds a header from the base with 255 and fill mode 32, then stores parameter low byte first
/// (0x1234 puts 0x34 at index 5, 0x12 at 6), option at 7 and 255 at 8, and calls gccu last.
/// </summary>
internal sealed class HeaderPacket2 : PacketHeader8
{
	public HeaderPacket2(ConnectionContext context, AccessFlags flags, byte command, ushort parameter, byte option, int sequence)
		: base(context, flags, byte.MaxValue, command, (PacketHeader8.FillMode)32, sequence)
	{
		__nbc7eb44ba82d6c9cde8dbb00()[5] = (byte)parameter;
		__nbc7eb44ba82d6c9cde8dbb00()[6] = (byte)(parameter >> 8);
		__nbc7eb44ba82d6c9cde8dbb00()[7] = option;
		__nbc7eb44ba82d6c9cde8dbb00()[8] = byte.MaxValue;
		gccu();
	}
}
