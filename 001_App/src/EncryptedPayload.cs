/// <summary>
/// Immutable record of one encrypted payload, set through the private constructor: version, key and
/// content descriptors, cache, marker, salt, nonce, content bytes and a compression flag.
/// </summary>
internal sealed class EncryptedPayload {
    private readonly int version;
    private readonly Descriptor3 keyDescriptor;
    private readonly Cache cache;
    private readonly MarkerKind marker;
    private readonly Descriptor3 contentDescriptor;
    private readonly byte[] salt;
    private readonly byte[] nonce;
    private readonly byte[] content;
    private readonly bool compressed;

    private EncryptedPayload(int version, Descriptor3 keyDescriptor, Cache cache, MarkerKind marker, Descriptor3 contentDescriptor, byte[] salt, byte[] nonce, byte[] content, bool compressed) {
        this.version = version;
        this.keyDescriptor = keyDescriptor;
        this.cache = cache;
        this.marker = marker;
        this.contentDescriptor = contentDescriptor;
        // Salt and nonce go through HashHelper2.Clone, while the content array is stored as
        // passed.
        this.salt = HashHelper2.Clone(salt);
        this.nonce = HashHelper2.Clone(nonce);
        this.content = content;
        this.compressed = compressed;
    }

    public sealed class PayloadBuilder {
        private Descriptor3 keyDescriptor;
        private Cache cache;
        private MarkerKind marker;
        private Descriptor3 contentDescriptor;
        private byte[] salt;
        private byte[] nonce;
        private byte[] content;
        private bool compressed;
        /// <summary>
        /// Version starts at -1, so a builder whose version was never set can be told apart from
        /// one set to 0.
        /// </summary>
        private int version = -1;

        public PayloadBuilder() {
        }
    }
}
