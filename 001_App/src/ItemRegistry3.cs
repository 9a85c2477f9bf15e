using System.Collections.Generic;

/// <summary>
/// The record list starts empty, and the constructor adds nothing to it.
/// </summary>
internal sealed class ItemRegistry3
{
    private readonly List<CachedRecord> _records = new List<CachedRecord>();

    public ItemRegistry3()
    {
    }
}
