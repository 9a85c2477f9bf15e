/*
 * Header and trailer byte arrays over a CipherBase3 built with false and a registry; the arrays
 * are stored as given and cache starts null.
 */
#nullable disable

internal sealed class PrefixedBlob : CipherBase3 {
  internal readonly byte[] HeaderBytes;
  internal readonly byte[] TrailerBytes;
  private byte[] cache;

  internal PrefixedBlob(GroupRegistry registry, byte[] header, byte[] trailer) : base(false, registry)
  {
    this.HeaderBytes = header;
    this.TrailerBytes = trailer;
  }
}
