/*
 * Maps ushort keys to objects. The dictionary is either new and empty or the one passed in, which
 * is shared with the caller.
 */
using System.Collections.Generic;

public sealed class FieldTable
{
    public readonly Dictionary<ushort, object> Entries;

    public FieldTable()
    {
        Entries = new Dictionary<ushort, object>();
    }

    public FieldTable(Dictionary<ushort, object> entries)
    {
        Entries = entries;
    }
}
