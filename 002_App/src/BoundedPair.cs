/// <summary>
/// Pair of named sources with an optional collection of at most six items.
/// </summary>
internal sealed class BoundedPair : IdentifiedObject
{
    private readonly NamedSource2 _first;
    private readonly NamedSource2 _second;
    private readonly ItemCollection4? _items;

    /// <exception cref="ArgumentException"><paramref name="items"/> holds more than six items.</exception>
    private BoundedPair(NamedSource2 first, NamedSource2 second, ItemCollection4? items)
    {
        // A null collection is allowed; a collection of seven or more items is rejected before any
        // field is set.
        if (items != null && items.Count > 6)
        {
            throw new ArgumentException(StringCache.LookupString(-1644818932));
        }
        _first = first;
        _second = second;
        _items = items;
    }
}
