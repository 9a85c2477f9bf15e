internal abstract partial class KeyContainer : FlaggedValue {
    private readonly ThreeValueKey key;
    private readonly EncodedText encoded;
    /// <summary>
    /// Keeps the key as given; on this path encoded stays null.
    /// </summary>
    protected KeyContainer(bool flag, ThreeValueKey key) : base(flag) {
        this.key = key;
    }
    /// <summary>
    /// Derives the key from encoded through eosk and also keeps encoded itself.
    /// </summary>
    protected KeyContainer(bool flag, EncodedText encoded) : base(flag) {
        key = eosk(encoded);
        this.encoded = encoded;
    }
}
