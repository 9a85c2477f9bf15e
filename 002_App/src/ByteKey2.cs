/*
 * Wraps a byte array and an integer index as a key, with equality delegated to bqmw and a hash
 * formed by XOR of the index's hash with cids over the stored bytes, after a reference check
 * short-circuits.
 */
using System;

internal sealed partial class ByteKey2
{
    private readonly byte[] keyBytes;

    private readonly int keyIndex;

    public ByteKey2(byte[] bytes, int index)
    {
        if (bytes == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644715435));
        }
        keyBytes = EmptyArrays.gbnh(bytes);
        keyIndex = index;
    }

    public override bool Equals(object? obj)
    {
        if (obj == this)
        {
            return true;
        }
        ByteKey2 other = obj as ByteKey2;
        if (other != null)
        {
            return bqmw(other);
        }
        return false;
    }

    public override int GetHashCode() => (keyIndex.GetHashCode()) ^ (EmptyArrays.cids(keyBytes));
}
