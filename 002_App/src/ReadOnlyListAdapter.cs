/// <summary>
/// Read-only view over an existing list. Each member forwards to the wrapped list, so later changes
/// to that list show through and no items are copied.
/// </summary>
internal sealed class ReadOnlyListAdapter<T> : ReadOnlyListBase<T> {
    private readonly System.Collections.Generic.IList<T> list;
    internal ReadOnlyListAdapter(System.Collections.Generic.IList<T> list) {
        if (list == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644894098));
        }
        this.list = list;
    }
    public override int Count {
        get {
            return list.Count;
        }
    }
    public override bool Contains(T item) {
        return list.Contains(item);
    }
    /// <summary>
    /// Bounds checks and null-array errors come from the wrapped list's CopyTo.
    /// </summary>
    public override void CopyTo(T[] array, int arrayIndex) {
        list.CopyTo(array, arrayIndex);
    }
    public override System.Collections.Generic.IEnumerator<T> GetEnumerator() {
        return list.GetEnumerator();
    }
    public override int IndexOf(T item) {
        return list.IndexOf(item);
    }
    /// <summary>
    /// Index range checks come from the wrapped list's indexer, not from this class.
    /// </summary>
    protected override T GetItemAt(int index) {
        return list[index];
    }
}
