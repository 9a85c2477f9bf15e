/// <summary>
/// Keeps key bytes passed through EmptyArrays.Copy, a CodeHeader source and an iteration count, all
/// fixed at construction and never reassigned.
/// </summary>
internal sealed class KeyedTransform2 : TransformBase, CodeBlock {
    protected readonly byte[] keyBytes;

    protected readonly CodeHeader keySource;

    protected readonly int iterations;

    public KeyedTransform2(byte[] key, CodeHeader source, int iterationCount) {
        this.keyBytes = EmptyArrays.Copy(key);
        this.keySource = source;
        this.iterations = iterationCount;
    }
}
