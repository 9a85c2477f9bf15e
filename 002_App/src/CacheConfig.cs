internal sealed class CacheConfig : RecordBase
{
    public CacheConfig() : base((ProfileId)60012)
    {
        // Profile 60012 is built on a 500000 baud session with the same options as profile 64020,
        // differing only in the first mode byte and the last marker call.
        bfzz((ClientDescriptor)new SessionOptions2((Mode)(byte)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)(byte)11, (PaddingMode2)(byte)1));
        bfzz(new TaggedId(2016, (Category)(byte)10));
        bfzz((Marker)1);
        bgaa((Marker)3);
        // The final marker is the bitwise OR of two flag values, so this profile carries both.
        bgac(gann() | ganq());
    }

    private sealed class ConfigContext
    {
        public PacketHandler Primary;
        public CacheConfig Parent;
        public PacketHandler Secondary;
    }
}
