/*
 * Records a UTC creation time and a list of ValueProfile entries. The dictionary constructor turns
 * each key and list pair into one entry, in the dictionary's enumeration order. A null dictionary
 * fails in the foreach.
 */
using System;
using System.Collections.Generic;

internal sealed class ConnectionState
{
    public DateTime createdAt = DateTime.UtcNow;

    public readonly List<ValueProfile> entries = new List<ValueProfile>();

    public ConnectionState()
    {
    }

    public ConnectionState(IDictionary<ProfileId, List<ExportedEntry>> a)
    {
        foreach (KeyValuePair<ProfileId, List<ExportedEntry>> b in a)
        {
            ValueProfile c = new ValueProfile(b.Key, b.Value);
            entries.Add(c);
        }
    }
}
