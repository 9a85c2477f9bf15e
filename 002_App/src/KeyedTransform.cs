/// <summary>
/// Binds a non-null cipher to a key. One constructor requires a non-null ByteBlob key. The other
/// accepts raw bytes, converts them through DefaultSource3.FromBytes and checks only the cipher for
/// null.
/// </summary>
sealed class KeyedTransform : IdentifiedObject {
  readonly Cipher cipher;
  readonly ByteBlob key;
  public KeyedTransform (Cipher cipher, ByteBlob key) {
    if (cipher == null) throw new System.ArgumentNullException (StringCache.LookupString (-1644796575));
    if (key == null) throw new System.ArgumentNullException (StringCache.LookupString (-1644796262));
    this.cipher = cipher;
    this.key = key;
  }
  public KeyedTransform (Cipher cipher, byte[] key) {
    if (cipher == null) throw new System.ArgumentNullException (StringCache.LookupString (-1644796273));
    this.cipher = cipher;
    this.key = DefaultSource3.FromBytes (key);
  }
}
