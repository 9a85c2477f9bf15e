using System.Collections.Generic;

/// <summary>
/// The tune data store. This part holds the entries' values as the table editor window MainForm4
/// reads them: a quantity, a text or a table, found through the entry with the given id.
/// </summary>
internal sealed partial class DescriptorSet
{
    public IEnumerable<EntryRecord> GetEntries()
    {
        return entries.Values;
    }

    public EntryRecord GetQuantityField(int id)
    {
        return entries[id];
    }

    public EntryRecord GetTextField(int id)
    {
        return entries[id];
    }

    /// <summary>A quantity entry's value, in the given unit when one is given. An entry holds one value, as read and as edited.</summary>
    public Quantity GetValue(EntryRecord field, ActionItem unit, bool asRead)
    {
        Quantity value = (Quantity)field.Value;
        return unit == null ? value : new Quantity(value.GetValue(unit), unit);
    }

    /// <summary>A text entry's value.</summary>
    public string GetValue(EntryRecord field, bool asRead)
    {
        return (string)field.Value;
    }
}
