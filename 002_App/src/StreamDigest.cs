sealed partial class StreamDigest : IByteSink5, IDigest, BlockTransform2
{
    /// <summary>
    /// Holds digest state: a 64-byte input buffer, eight-word chain values, sixteen-word state and
    /// message arrays, and a list of word arrays; one constructor sizes the output from a bit
    /// count, the other copies that size from an existing instance.
    /// </summary>
    readonly int digestSize;
    bool finalized;
    readonly byte[] buffer = new byte[64];
    readonly uint[] chainValue = new uint[8];
    readonly uint[] savedChain = new uint[8];
    readonly uint[] state = new uint[16];
    readonly uint[] message = new uint[16];
    readonly byte[] tail = new byte[16];
    readonly System.Collections.Generic.List<uint[]> stack = new System.Collections.Generic.List<uint[]>();
    long counter;
    int bufferPosition;
    int blockCount;
    int mode;
    long outputCounter;
    int outputPosition;
    int depth;
    static readonly byte[] sigma;
    static readonly uint[] initialValues;
    public StreamDigest(int bits)
    {
        // Integer division gives 32 bytes for 256 bits, and also 32 for 260, because the remainder
        // is dropped.
        digestSize = bits / 8;
        eayd((jek)null);
    }
    public StreamDigest(StreamDigest other)
    {
        digestSize = other.digestSize;
        // Only digestSize is copied directly here; the other instance is then passed as IDigest to
        // a further method.
        __nf4ffff9e22c2e536e31cac6e((IDigest)other);
    }
}
