/// <summary>
/// Wraps either a ByteBlob or a TokenMap as one inner object. Both constructors reject null with an
/// ArgumentNullException whose parameter name comes from StringCache.
/// </summary>
internal sealed class InnerWrapper : IdentifiedObject, IBufferOwner {
    private readonly IdentifiedObject inner;

    public InnerWrapper(ByteBlob blob) {
        inner = blob ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644815408));
    }

    public InnerWrapper(TokenMap map) {
        inner = map ?? throw new System.ArgumentNullException(StringCache.LookupString(-1644815419));
    }
}
