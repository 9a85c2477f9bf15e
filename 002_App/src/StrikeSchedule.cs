using System.Collections.Generic;

/// <summary>
/// The tables of a tune the table editor window offers (missing from the tree, written from its
/// callers): one attribute per configuration table of the descriptor set.
/// </summary>
internal sealed class StrikeSchedule
{
    public readonly List<Attribute2> Attributes = new List<Attribute2>();

    public StrikeSchedule(DescriptorSet descriptors)
    {
        foreach (string name in descriptors.GetTableNames())
        {
            Attributes.Add(new Attribute2(name, descriptors.GetTable(name)));
        }
    }
}
