/*
 * Holds text, given either directly or built from a byte array of even length through
 * string.Create, which fills the characters with HexWriterCache.Instance.ckog.
 */
using System;

#nullable disable

internal sealed partial class TextPayloadD : DescribedItem {
  private readonly string text;

  internal TextPayloadD(byte[] bytes)
  {
    // Null bytes throw ArgumentNullException; an odd length yields an error message that becomes
    // ArgumentException below.
    string error = bytes != null ? (bytes.Length % 2 == 0 ? (string) null : StringResolver2.tec(-1666957724)) : throw new ArgumentNullException(StringResolver2.tec(-1666957735));
    // The string has half as many chars as there are bytes, so 6 bytes give 3 chars; the delegate
    // is created once, kept in CachedWriter and reused.
    this.text = error != null ? throw new ArgumentException(error, StringResolver2.tec(-1666957805)) : string.Create<byte[]>(bytes.Length / 2, bytes, TextPayloadD.HexWriterCache.CachedWriter ?? (TextPayloadD.HexWriterCache.CachedWriter = new System.Buffers.SpanAction<char, byte[]>(TextPayloadD.HexWriterCache.Instance.ckog)));
  }

  public TextPayloadD(string text) => this.text = text ?? throw new ArgumentNullException(StringResolver2.tec(-1666957794));

  internal sealed class HexEncodingHolder : BitSetBase {
    internal static readonly BitSetBase Instance = new TextPayloadD.HexEncodingHolder();
  }

  [Serializable]
  private sealed partial class HexWriterCache {
    public static System.Buffers.SpanAction<char, byte[]> CachedWriter;
    public static readonly TextPayloadD.HexWriterCache Instance = new TextPayloadD.HexWriterCache();
  }
}
