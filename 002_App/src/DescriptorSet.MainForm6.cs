using System.Collections.Generic;

internal sealed partial class DescriptorSet
{
    private readonly Dictionary<EntryRecord, Matrix2<object, object>> editedCharts = new Dictionary<EntryRecord, Matrix2<object, object>>();

    /// <summary>The entries that hold a table of values.</summary>
    public IEnumerable<EntryRecord> GetChartEntries()
    {
        foreach (EntryRecord entry in entries.Values)
        {
            if (entry.ChartTable != null)
                yield return entry;
        }
    }

    /// <summary>An entry's table: as read from the tune when asRead is set, otherwise as last saved.</summary>
    public Matrix2<object, object> GetChart(EntryRecord entry, bool asRead)
    {
        return !asRead && editedCharts.TryGetValue(entry, out Matrix2<object, object> edited) ? edited : entry.ChartTable;
    }

    public void SetChart(EntryRecord entry, Matrix2<object, object> table)
    {
        editedCharts[entry] = table;
    }

    /// <summary>Whether an edited table was saved for the entry.</summary>
    public bool IsChartEdited(EntryRecord entry)
    {
        return editedCharts.ContainsKey(entry);
    }

    /// <summary>Drops the saved edits: the entry's table is the one read from the tune again.</summary>
    public void RevertChart(EntryRecord entry)
    {
        editedCharts.Remove(entry);
    }
}
