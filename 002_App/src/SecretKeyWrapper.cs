/// <summary>
/// Holds a key of at most 32 bytes and a reader that may be null.
/// </summary>
internal sealed class SecretKeyWrapper : HeaderRecord2 {
    private readonly byte[] key;
    private readonly RecordReader2 reader;
    private bool enabled;
    internal SecretKeyWrapper(byte[] key, RecordReader2 reader) {
        if (key == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644896319));
        }
        // A 33-byte key throws here, while an empty key is accepted.
        if (key.Length > 32) {
            throw new System.ArgumentException(StringCache.LookupString(-1644896262), StringCache.LookupString(-1644896495));
        }
        this.key = EmptyArrays.gbnh(key);
        this.reader = reader;
        // True only with a non-empty key and a reader; e.g. a 16-byte key with a null reader gives
        // false.
        enabled = key.Length != 0 && reader != null;
    }
}
