using System.Collections.Generic;

/// <summary>
/// The tune data store (missing from the tree, written from its callers): the entries of one tune,
/// found by their id.
/// </summary>
internal sealed class DescriptorSet
{
    private readonly Dictionary<int, EntryRecord> entries = new Dictionary<int, EntryRecord>();

    public DescriptorSet(IEnumerable<EntryRecord> entries)
    {
        foreach (EntryRecord entry in entries)
        {
            this.entries[entry.dirw] = entry;
        }
    }

    /// <summary>Whether the store holds an entry with this id.</summary>
    public bool algf(int id)
    {
        return entries.ContainsKey(id);
    }
}
