/// <summary>
/// A resolver subclass that passes a one-element string array to its base and keeps a fixed session
/// descriptor and tagged id.
/// </summary>
internal sealed class ClientConfig2 : ResolverBase4
{
    private readonly ClientDescriptor descriptor = new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1);

    private readonly TaggedId taggedId = new TaggedId(2016, (Category)10);

    public ClientConfig2()
        : base(new string[1] { nqk.drhm(1726696194) })
    {
    }
}
