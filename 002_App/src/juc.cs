using System.Collections.Generic;

/// <summary>The table editor window's table list (missing from the tree, written from its caller).</summary>
internal static class juc
{
    /// <summary>One span for each entry of the tune that holds a table.</summary>
    public static List<TextSpan> bxfh(DescriptorSet descriptors)
    {
        List<TextSpan> spans = new List<TextSpan>();
        foreach (EntryRecord entry in descriptors.GetChartEntries())
        {
            spans.Add(new TextSpan { text = entry.Name, entry = entry });
        }
        return spans;
    }
}
