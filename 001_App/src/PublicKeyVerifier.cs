internal sealed class PublicKeyVerifier : ChannelBase
{
    private readonly ExtendedPoint point;

    /// <summary>
    /// The key bytes must be exactly two coordinates of num bytes each; for example num 32 needs 64
    /// bytes, or the constructor throws.
    /// </summary>
    public PublicKeyVerifier(bt a, byte[] b) : base(false, a)
    {
        int num = a.qsu();

        if (b.Length != 2 * num) throw new System.ArgumentException(StringResolver2.tec(-1666596765), StringResolver2.tec(-1666596841));

        // The first num bytes form one coordinate and the next num bytes form the other.
        point = new ExtendedPoint(HashHelper2.dwjg(b, 0, num), HashHelper2.dwjg(b, num, 2 * num));
    }

    internal PublicKeyVerifier(bt a, ExtendedPoint b) : base(false, a)
    {
        point = b;
    }
}
