/// <summary>
/// Passes a fixed profile id to the base, then gives bfzz a session-options descriptor, a tagged id
/// and one marker, and gives bgaa another marker; PendingState only pairs two handlers with an
/// owner.
/// </summary>
internal sealed class DefaultSettings4 : RecordBase
{
	public DefaultSettings4()
		: base((ProfileId)8030)
	{
		bfzz((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
		bfzz(new TaggedId(2018, (Category)20));
		bfzz((Marker)1);
		bgaa((Marker)3);
	}

	private sealed class PendingState
	{
		public PacketHandler Primary;

		public DefaultSettings4 Owner;

		public PacketHandler Secondary;
	}
}
