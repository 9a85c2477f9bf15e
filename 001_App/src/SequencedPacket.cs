internal sealed class SequencedPacket : GenericStateBase<VersionPair> {
    /// <summary>
    /// Passes 1000 to dlof, half of ByteRingBuffer's 2000.
    /// </summary>
    public SequencedPacket() : base(20) {
		dlof(1000);
		ctzb(200);
	}
	public byte Kind;
	public uint Sequence;
}
