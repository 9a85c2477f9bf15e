internal sealed partial class FieldElement2 : IStreamReader2, DigestBase
{
    private readonly HashSet2 inner;

    private readonly int bitSize;

    private readonly int outputLength;

    private bool enabled;

    private static readonly byte[] defaultTable = Utf8Codec.amqf(StringResolver2.tec(-1666527767));

    public FieldElement2(int a, byte[] b, int d)
    {
        // Keeps the bit size as passed; the inner hash is built on the shared default table.
        inner = new HashSet2(a, defaultTable, b);

        bitSize = a;

        // Rounds a bit count up to whole bytes, for example 257 bits gives (257 + 7) / 8 = 33
        // bytes.
        outputLength = (d + 7) / 8;

        Read();
    }

    public FieldElement2(FieldElement2 a)
    {
        inner = new HashSet2(a.inner);

        bitSize = inner.bzhf;

        // Output length here is derived from the copied bit size, for example 256 bits gives 256 *
        // 2 / 8 = 64 bytes, not from the original's stored length.
        outputLength = bitSize * 2 / 8;

        enabled = a.enabled;
    }

}
