using System.Collections.Generic;

/// <summary>The logs a tune holds (missing from the tree, written from its callers).</summary>
internal static class KnownEntries
{
    /// <summary>One log for each entry of the tune whose value is a table, in the order of their ids.</summary>
    public static List<NamedMetrics> GetMetrics(DescriptorSet descriptors)
    {
        List<EntryRecord> entries = new List<EntryRecord>(descriptors.GetEntries());
        entries.Sort((a, b) => a.dirw.CompareTo(b.dirw));
        List<NamedMetrics> metrics = new List<NamedMetrics>();
        foreach (EntryRecord entry in entries)
        {
            if (entry.Value is Matrix2<object, object> data)
            {
                metrics.Add(new NamedMetrics(entry.Name, data));
            }
        }
        return metrics;
    }
}
