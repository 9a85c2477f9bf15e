/// <summary>
/// A ResolverBase2 over byte arrays, carrying a flag byte and a payload, built with fixed
/// arguments.
/// </summary>
internal sealed class ByteBuffer9 : ResolverBase2<byte[]>
{
    public byte Flag;

    public byte[] Payload;

    public ByteBuffer9() : base(50)
    {
        edfj(1000);
        adlj(200);
    }
}
