/// <summary>
/// Pairs required encoded text with an optional fallback object and throws ArgumentNullException
/// when the text is null. A nested singleton cache holds a shared selector delegate over
/// IdentifiedObject that starts unset.
/// </summary>
sealed class FallbackStream : IdentifiedObject {
  readonly EncodedText text;
  readonly IdentifiedObject fallback;
  public FallbackStream (EncodedText text, IdentifiedObject fallback) {
    if (text == null) throw new System.ArgumentNullException (StringCache.LookupString (-1644788117));
    this.text = text;
    this.fallback = fallback;
  }
  [System.Serializable]
  sealed class SelectorCache {
    public static readonly FallbackStream.SelectorCache Instance = new FallbackStream.SelectorCache ();
    public static System.Func<IdentifiedObject, IdentifiedObject> Selector;
  }
}
