/// <summary>
/// Pairs an encoded text with an owning object; both are fixed at construction and never
/// reassigned.
/// </summary>
internal sealed class ServiceBinding3 : IDbSource, IStreamWriter {
    private readonly EncodedText text;
    private readonly IdentifiedObject owner;
    public ServiceBinding3(EncodedText text, IdentifiedObject owner) {
        this.text = text;
        this.owner = owner;
    }
}
