/// <summary>
/// Frame decoder that keeps a BigInteger pair, a key agreement and a counter exactly as they are
/// passed in. It also holds two labels that are UTF-8 encoded once from StringCache when the type
/// initializes.
/// </summary>
internal sealed class ProtocolContext2 : IFrameDecoder
{
    protected readonly BigIntegerPair parameters;
    protected readonly IKeyAgreement Digest;
    protected readonly IBaseCounter Random;
    public ProtocolContext2(BigIntegerPair parameters, IKeyAgreement digest, IBaseCounter random)
    {
        this.parameters = parameters;
        Digest = digest;
        Random = random;
    }
    private static readonly byte[] FirstLabel = Utf8Strict.GetBytes(StringCache.LookupString(-1644743532));
    private static readonly byte[] SecondLabel = Utf8Strict.GetBytes(StringCache.LookupString(-1644902928));
}
