/// <summary>
/// Passes the random source and a fixed 256 to the base reader and keeps the cipher suite.
/// </summary>
sealed class FixedBufferChannel : BaseReader
{
    readonly CipherSuite2 suite;
    public FixedBufferChannel(EntropyRandom random, CipherSuite2 suite)
    : base(random, 256)
    {
        this.suite = suite;
    }
}
