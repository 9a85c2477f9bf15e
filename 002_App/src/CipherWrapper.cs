/// <summary>
/// Wraps an inner IStreamProcessor with two shared byte tables, two indexes, an enabled flag and a
/// BigInteger; construction only stores the inner processor.
/// </summary>
sealed class CipherWrapper : IStreamProcessor
{
    private static readonly byte[] firstTable;
    private static readonly byte[] secondTable;
    private readonly IStreamProcessor inner;
    private bool enabled;
    private int firstIndex;
    private int secondIndex;
    private Org.BouncyCastle.Math.BigInteger currentValue;

    public CipherWrapper(IStreamProcessor inner)
    {
        this.inner = inner;
    }
}
