internal sealed class EncodedBlock : BaseRecord {
    internal readonly byte[] data;

    /// <summary>
    /// Keeps the caller's array reference without copying it, so later changes by the caller show
    /// through.
    /// </summary>
    internal EncodedBlock(int kind, int index, byte[] data)
        : base(kind, index) {
        this.data = data;
    }
}
