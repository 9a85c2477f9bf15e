/*
 * Builds static tables of key names, column names and a case-insensitive mapping from names to
 * axis values. A private descriptor uses them to resolve column positions for a session record.
 */
using System;
using System.Collections.Generic;

internal sealed class ModeLookup : RequestBase2
{
    private static readonly string[] primaryKeys;
    private static readonly string[] columnKeys;
    private static readonly Dictionary<string, AxisInfo> axisByName;

    static ModeLookup()
    {
        primaryKeys = new string[] { SegmentTables2.Get(106911006) };
        columnKeys = new string[]
        {
            StringResolver2.Get(-1666878753),
            StringResolver2.Get(-1666936556),
            StringResolver2.Get(-1666936522),
            StringResolver2.Get(-1666936635)
        };

        // OrdinalIgnoreCase makes lookups ignore case. Because of this, Add throws if two resolved
        // names differ only in case, and the type initializer then fails.
        Dictionary<string, AxisInfo> axes = new Dictionary<string, AxisInfo>(StringComparer.OrdinalIgnoreCase);
        // Two of these names are also entries in columnKeys, and the last one added is the
        // optional column that Descriptor looks for.
        axes.Add(StringResolver2.Get(-1666936522), (AxisInfo)ImageType.Picture);
        axes.Add(StringResolver2.Get(-1666936635), (AxisInfo)ImageType.Picture);
        axes.Add(SegmentTables2.Get(1260379173), (AxisInfo)SoundType.Tone);
        axes.Add(SegmentTables2.Get(705105218), (AxisInfo)DisplayMode.Text);
        axes.Add(SegmentTables2.Get(284791823), (AxisInfo)DisplayMode.Text);
        axes.Add(SegmentTables2.Get(603517433), (AxisInfo)DocumentType.Report);
        axes.Add(SegmentTables2.Get(1991772426), (AxisInfo)ScaleKind.Secondary);
        axes.Add(SegmentTables2.Get(174646923), (AxisInfo)ScaleKind.Secondary);
        axes.Add(StringResolver2.Get(-1666936537), (AxisInfo)Interval.Instant);
        axisByName = axes;
    }

    private sealed class Descriptor
    {
        private readonly SessionRecord record;
        private readonly string[] columns;
        private readonly int offset;
        private readonly int count;
        private readonly int firstIndex;
        private readonly int secondIndex;
        private readonly int optionalIndex;

        /// <summary>
        /// The two required columns must be present in columnIndex, or the indexer throws
        /// KeyNotFoundException. The optional column falls back to -1 when absent.
        /// </summary>
        internal Descriptor(SessionRecord record, string[] columns, int offset, int count, Dictionary<string, int> columnIndex)
        {
            this.record = record;
            this.columns = columns;
            this.offset = offset;
            this.count = count;
            firstIndex = columnIndex[StringResolver2.Get(-1666936556)];
            secondIndex = columnIndex[StringResolver2.Get(-1666878753)];
            optionalIndex = columnIndex.TryGetValue(StringResolver2.Get(-1666936537), out int index) ? index : -1;
        }
    }
}
