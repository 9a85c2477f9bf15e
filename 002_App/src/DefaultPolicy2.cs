/// <summary>
/// Builds a record under profile 3010, passing a fixed descriptor, a tagged id and a zero marker to
/// bfzz and bgaa.
/// </summary>
internal sealed class DefaultPolicy2 : RecordBase
{
    public DefaultPolicy2()
        : base((ProfileId)3010)
    {
        bfzz((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        bfzz(new TaggedId(2016, (Category)10));
        bfzz((Marker)0);
        bgaa((Marker)0);
    }
}
