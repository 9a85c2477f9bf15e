internal class PacketSlot : EntityBase, IRecordWriter
{
	public PacketSlot(ushort id) : base(id, HeaderKind.Packet)
	{
	}

	public Handler4 header;

	public BaseEntry payload;

	private Context3 context;

	private int offset;

	private RecordHeader3 recordHeader;

	private int length;

	/// <summary>
	/// Starts at uint.MaxValue rather than zero, so zero is not the first value seen.
	/// </summary>
	private uint sequence = uint.MaxValue;
}
