internal sealed partial class CompositeKey : IByteExporter {
    private readonly int kind;
    private readonly KeyParameters parameters;
    private readonly SpecEntry spec;
    private readonly byte[][] blocks;
    public CompositeKey(int kind, KeyParameters parameters, SpecEntry spec, byte[][] blocks) {
        this.kind = kind;
        this.parameters = parameters;
        this.spec = spec;
        this.blocks = blocks;
    }
    /// <summary>
    /// Keys are equal when kind matches, parameters and spec are equal under object.Equals (two
    /// nulls count as equal), and the block arrays compare equal through ArraysEqual.
    /// </summary>
    public override bool Equals(object obj) {
        if ((object)this == obj) {
            return true;
        }
        CompositeKey other = obj as CompositeKey;
        if (other != null && kind == other.kind && object.Equals(parameters, other.parameters) && object.Equals(spec, other.spec)) {
            return ArraysEqual(blocks, other.blocks);
        }
        return false;
    }
    /// <summary>
    /// Folds the fields with multiplier 31. For kind 2 and three parts hashing to 0, the steps are
    /// 62, 1922, 59582. Equal keys must hash alike, so a field added to Equals must be added here
    /// too.
    /// </summary>
    public override int GetHashCode() {
        int hash = kind;
        hash = 31 * hash + HashHelper.GetHash(parameters);
        hash = 31 * hash + HashHelper.GetHash(spec);
        hash = 31 * hash + ArraysHashCode(blocks);
        return hash;
    }
}
