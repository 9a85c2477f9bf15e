/*
 * Holds a name as bytes, either encoded from a string by Utf8Codec.amqg, optionally after a ckkn
 * check, or taken directly from a byte array. The nested EmptySecretHolder exposes one shared
 * BitSetBase instance.
 */
using System;

#nullable disable

internal sealed partial class NameHandle : DescribedItem {
  private readonly byte[] bytes;

  public NameHandle(string name, bool validate)
  {
    if (name == null)
      throw new ArgumentNullException(StringResolver2.tec(-1666963807));
    // ckkn runs only when validate is true; a false result throws ArgumentException before any
    // encoding.
    if (validate && !ckkn(name))
      throw new ArgumentException(StringResolver2.tec(-1666963970), StringResolver2.tec(-1666963796));
    this.bytes = Utf8Codec.amqg(name);
  }

  internal NameHandle(byte[] bytes, bool copy)
  {
    // With copy false the caller's array is kept as is; with copy true it goes through
    // HashHelper2.dwjp.
    this.bytes = bytes != null ? (copy ? HashHelper2.dwjp(bytes) : bytes) : throw new ArgumentNullException(StringResolver2.tec(-1666963785));
  }

  internal sealed class EmptySecretHolder : BitSetBase {
    internal static readonly BitSetBase Instance = new NameHandle.EmptySecretHolder();
  }
}
