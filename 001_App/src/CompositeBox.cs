/*
 * Wraps one BoxCollection4 of items, made by InstanceHolder.Create from either a builder or a
 * read-only collection of list entries.
 */
using System.Collections.Generic;

internal sealed class CompositeBox : ValueEquality {
    private readonly BoxCollection4 items;

    private CompositeBox(BoxCollection4 items) {
        this.items = items;
    }

    public CompositeBox(BoxBuilder builder) {
        items = InstanceHolder.Create(builder);
    }

    public CompositeBox(IReadOnlyCollection<ListEntry> entries) {
        items = InstanceHolder.Create((IReadOnlyCollection<ValueEquality>)entries);
    }
}
