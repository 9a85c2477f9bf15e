internal sealed partial class KeyedEncoder : PublicKeyInfo2
{
    private readonly byte[] encoded;
    /// <summary>
    /// Copies source's five parts into the base and then stores Encode(data). A null source throws
    /// before anything is stored.
    /// </summary>
    public KeyedEncoder(PublicKeyInfo2 source, byte[] data) : base(source.GetIdentifier(), source.GetFirstPart(), source.GetSecondPart(), source.GetLabel(), source.GetThirdPart())
    {
        encoded = Encode(data);
    }
}
