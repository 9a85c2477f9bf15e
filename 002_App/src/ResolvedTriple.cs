/// <summary>
/// Holds a key handler, a cipher and a byte blob, all required non-null, with the mode fixed to
/// AccessMode.baoj.
/// </summary>
internal sealed class ResolvedTriple : IdentifiedObject {
    private readonly AccessMode mode;
    private readonly EncodedKeyHandler handler;
    private readonly Cipher cipher;
    private readonly ByteBlob data;
    public ResolvedTriple(EncodedKeyHandler handler, Cipher cipher, ByteBlob data) {
        // Set before any check runs; this is the only constructor, and the field is readonly, so
        // every instance has baoj.
        mode = AccessMode.baoj;
        if (handler == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645093721));
        }
        this.handler = handler;
        if (cipher == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645093672));
        }
        this.cipher = cipher;
        if (data == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645093683));
        }
        this.data = data;
    }
}
