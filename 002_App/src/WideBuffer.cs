/// <summary>
/// A LocatorHandler over byte arrays, built with 133 and two setup calls.
/// </summary>
internal sealed class WideBuffer : LocatorHandler<byte[]>
{
    public WideBuffer() : base(133)
    {
        edfj(1000);
        bjqi(200);
    }
}
