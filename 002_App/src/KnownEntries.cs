using System.Collections.Generic;

/// <summary>The logs a tune offers (missing from the tree, written from its callers).</summary>
internal static class KnownEntries
{
    /// <summary>One log for each table of the tune, in the order of their names.</summary>
    public static List<NamedMetrics> GetMetrics(DescriptorSet descriptors)
    {
        List<string> names = descriptors.GetTableNames();
        names.Sort(System.StringComparer.Ordinal);
        return names.ConvertAll(name => new NamedMetrics(name));
    }
}
