/// <summary>
/// Passes profile 11062 to the base and registers a NameCodec and a SourceExtensions, each over its
/// own DefaultSource. FormattedValue prints one byte, or its first two as a little-endian value:
/// bytes 0x34 and 0x12 give 4660.
/// </summary>
sealed class ProtocolRegistration : RegistryBase {
  public ProtocolRegistration () : base ((ProfileId)11062) {
    this.Register ((EvaluatorBase)new NameCodec (new DefaultSource ()));
    this.Register ((TableAccessor)new SourceExtensions (new DefaultSource ()));
  }
}

sealed class FormattedValue : BitStringValue {
  public override string ToString () {
    byte[] a = GetBytes ();
    int value;
    if (a.Length == 1) {
      value = a[0] & 255;
    } else {
      value = ((a[1] & 255) << 8) | a[0] & 255;
    }
    return StringCache.LookupString (-1644788711) + value.ToString (StringCache.LookupString (-1645057385));
  }
}
