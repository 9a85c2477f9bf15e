using System.Collections.Generic;

internal sealed class CustomerSession : RecordBase
{
    /// <summary>
    /// A second tagged id with category 10 is kept alongside the 2016 one passed to the base setup.
    /// </summary>
    private readonly TaggedId secondaryId = new TaggedId(1892, (Category)(byte)10);

    public CustomerSession() : base((ProfileId)34200)
    {
        // Same 500000 baud session as the other profiles, but with mode byte 54.
        bfzz((ClientDescriptor)new SessionOptions2((Mode)(byte)54, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)(byte)11, (PaddingMode2)(byte)1));
        bfzz(new TaggedId(2016, (Category)(byte)10));
        bfzz((Marker)1);
        bgaa((Marker)1);
        bgac((Marker)1);
        // The first list has three identifiers; the second repeats the last two, leaving out the
        // first.
        bfzz((System.Collections.Generic.IList<uint>)new List<uint> { 2181955783u, 2278466269u, 2278465449u });
        bgaa((System.Collections.Generic.IList<uint>)new List<uint> { 2278466269u, 2278465449u });
        bfzz(true);
    }

    private sealed class SessionContext
    {
        public PacketHandler First;
        public CustomerSession Owner;
        public PacketHandler Second;
    }
}
