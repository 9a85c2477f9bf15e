/*
 * Builds one item collection from scoped bindings passed as a params array, an enumerable or a
 * read-only collection. All three overloads end in SourceCollection.Create. An enumerable is
 * materialized first, and the enumerable and read-only overloads throw on null.
 */
using System;
using System.Collections.Generic;

internal sealed class CompositeBuilder : IdentifiedObject
{
    private readonly ItemCollection4 items;

    /// <summary>
    /// This overload has no null check of its own and passes the array straight to Create.
    /// </summary>
    public CompositeBuilder(params ScopedBinding[] bindings)
    {
        items = SourceCollection.Create(bindings);
    }

    public CompositeBuilder(IEnumerable<ScopedBinding> bindings)
    {
        if (bindings == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645087802));
        }
        items = SourceCollection.Create(RecordCollection.Materialize(bindings));
    }

    public CompositeBuilder(IReadOnlyCollection<ScopedBinding> bindings)
    {
        if (bindings == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645087749));
        }
        items = SourceCollection.Create(bindings);
    }
}
