using System.Collections.Generic;

/// <summary>
/// The tables of a tune the table editor window offers (missing from the tree, written from its
/// callers): one attribute per entry of the descriptor set that holds a table of values.
/// </summary>
internal sealed class StrikeSchedule
{
    public readonly List<Attribute2> Attributes = new List<Attribute2>();

    public StrikeSchedule(DescriptorSet descriptors)
    {
        foreach (EntryRecord entry in descriptors.GetChartEntries())
        {
            Attributes.Add(new Attribute2(entry));
        }
    }
}
