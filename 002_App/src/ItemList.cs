/*
 * Keeps its own list of TimestampedRecord items, optionally filled from a given list.
 */
using System.Collections.Generic;

internal sealed class ItemList
{
    private readonly List<TimestampedRecord> records = new List<TimestampedRecord>();

    public ItemList()
    {
    }

    public ItemList(IList<TimestampedRecord> items)
    {
        records.AddRange(items);
    }
}
