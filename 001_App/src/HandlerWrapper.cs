/// <summary>
/// Wraps another handler, which is kept for the wrapper's whole lifetime and never replaced.
/// </summary>
internal sealed class HandlerWrapper : HandlerBase
{
    private static readonly byte[] firstTable;

    private static readonly byte[] secondTable;

    private readonly HandlerBase inner;

    /// <summary>
    /// Starts false.
    /// </summary>
    private bool started;

    private int first;

    private int second;

    /// <summary>
    /// Holds an arbitrary-precision value, so it does not overflow the way the int fields can.
    /// </summary>
    private Org.BouncyCastle.Math.BigInteger value;

    public HandlerWrapper(HandlerBase a)
    {
        inner = a;
    }
}
