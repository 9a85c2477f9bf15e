using System.Collections.Generic;

/// <summary>
/// The tune data store (missing from the tree, written from its callers): the entries of one tune,
/// found by their id, and its configuration tables, found by name, each with the entries as read
/// and the entries as edited.
/// </summary>
internal sealed partial class DescriptorSet
{
    private readonly Dictionary<int, EntryRecord> entries = new Dictionary<int, EntryRecord>();
    private readonly Dictionary<string, ResourceTable> tables = new Dictionary<string, ResourceTable>();
    private readonly Dictionary<ResourceTable, List<ResourceTable.ResourceEntry>> edited = new Dictionary<ResourceTable, List<ResourceTable.ResourceEntry>>();

    /// <summary>The site the tune belongs to.</summary>
    public readonly int SiteId;

    /// <summary>Whether the store holds an entry with this id.</summary>
    public bool algf(int id)
    {
        return entries.ContainsKey(id);
    }

    public ResourceTable GetTable(string name)
    {
        return tables[name];
    }

    /// <summary>A table's entries: as read from the tune when asRead is set, otherwise as edited.</summary>
    public IList<ResourceTable.ResourceEntry> GetInstallationConfigItems(ResourceTable table, bool asRead)
    {
        return asRead ? table.Entries : edited[table];
    }

    /// <summary>The entries of the table with this name, as read or as edited.</summary>
    public IList<ResourceTable.ResourceEntry> GetAvailableVariables(string name, bool asRead)
    {
        return GetInstallationConfigItems(GetTable(name), asRead);
    }

    /// <summary>Sets one argument of an edited entry of the table (the entry with the item's code).</summary>
    public void SetInstallationConfigItems(ResourceTable table, ResourceTable.ResourceEntry item, int argument, object value)
    {
        edited[table].Find(e => e.Code == item.Code).Arguments[argument] = value;
    }
}
