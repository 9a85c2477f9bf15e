/// <summary>
/// Holds a byte blob and its encoded text; the constructor rejects null for either one.
/// </summary>
internal sealed class KeyPairHolder : IdentifiedObject {
    private readonly ByteBlob data;
    private readonly EncodedText encodedText;
    public KeyPairHolder(ByteBlob data, EncodedText encodedText) {
        if (data == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645089952));
        }
        this.data = data;
        // Checked only after data is stored, so when both arguments are null the data check throws
        // first.
        if (encodedText == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645091691));
        }
        this.encodedText = encodedText;
    }
}
