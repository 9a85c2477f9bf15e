internal sealed class RetryPolicy2 : IdentifiedObject {
    private readonly EncodedText text;
    private readonly IdentifiedObject inner;
    public RetryPolicy2(EncodedText text, IdentifiedObject inner) {
        this.text = text ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644816778));
        this.inner = inner;
    }
}
