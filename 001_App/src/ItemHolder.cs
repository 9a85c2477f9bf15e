using System.Collections.Generic;
using System.Diagnostics;

internal sealed class ItemHolder<T> : ContainerBase {
    public ItemHolder() { }
    public IList<T> GetItems() {
        return items;
    }
    /// <summary>
    /// Keeps the caller's list rather than a copy. Null is accepted.
    /// </summary>
    public void SetItems(IList<T> items) {
		this.items = items;
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IList<T> items = new List<T>();
}
