/*
 * Holds a byte array that must not be null; the nested EmptyByteHolder exposes one shared
 * BitSetBase instance.
 */
using System;

#nullable disable

internal sealed class DataSource3 : DescribedItem {
  private readonly byte[] bytes;

  /// <summary>
  /// With copy false the caller's array is stored as is, so later edits by the caller show through;
  /// with copy true it goes through HashHelper2.dwjp first.
  /// </summary>
  internal DataSource3(byte[] bytes, bool copy) => this.bytes = bytes != null ? (copy ? HashHelper2.dwjp(bytes) : bytes) : throw new ArgumentNullException(StringResolver2.tec(-1666964974));

  internal sealed class EmptyByteHolder : BitSetBase {
    internal static readonly BitSetBase EmptyInstance = new DataSource3.EmptyByteHolder();
  }
}
