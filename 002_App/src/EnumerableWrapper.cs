/// <summary>
/// Exposes another sequence only through IEnumerable, so callers cannot cast back to the wrapped
/// collection; both GetEnumerator methods hand out the source's own enumerator.
/// </summary>
internal sealed class EnumerableWrapper<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable {
    private readonly System.Collections.Generic.IEnumerable<T> source;
    internal EnumerableWrapper(System.Collections.Generic.IEnumerable<T> source) {
        if (source == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644894129));
        }
        this.source = source;
    }
    /// <summary>
    /// The non-generic path returns the same generic enumerator, which also implements the
    /// non-generic IEnumerator.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return source.GetEnumerator();
    }
    public System.Collections.Generic.IEnumerator<T> GetEnumerator() {
        return source.GetEnumerator();
    }
}
