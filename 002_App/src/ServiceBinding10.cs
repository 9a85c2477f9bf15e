/// <summary>
/// Both arguments are required; text is checked first, so when both are null the exception names
/// text.
/// </summary>
internal class ServiceBinding10 : IdentifiedObject {
    private readonly EncodedText text;
    private readonly ElementCollection elements;
    public ServiceBinding10(EncodedText text, ElementCollection elements) {
        if (text == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644793526));
        }
        this.text = text;
        this.elements = elements ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644793473));
    }
}
