internal sealed partial class EntryRecord
{
    /// <summary>The table of values the entry holds as read from the tune, when it holds one.</summary>
    public Matrix2<object, object> ChartTable;
}
