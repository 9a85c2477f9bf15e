/*
 * Pairs a byte array with an index and compares instances by value through EqualsCore. The array
 * must be non-null and is passed through HashHelper2.Clone.
 */
using System;

internal sealed partial class IndexedBytes {
    private readonly byte[] data;
    private readonly int index;

    public IndexedBytes(byte[] data, int index) {
        this.data = HashHelper2.Clone(data ?? throw new ArgumentNullException(StringResolver2.Get(-1666548831)));
        this.index = index;
    }

    public override bool Equals(object obj) {
        if (obj == (object)this) {
            return true;
        }
        IndexedBytes other = obj as IndexedBytes;
        if (other == null) {
            return false;
        }
        return EqualsCore(other);
    }

    public override int GetHashCode() {
        // Because int.GetHashCode returns the value itself, an index of 5 XORs 5 into the data
        // hash.
        return index.GetHashCode() ^ HashHelper2.ComputeHashCode(data);
    }
}
