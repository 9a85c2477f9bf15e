/// <summary>
/// Holds a flags value, a column index and the ServiceContext it came from, all read-only and set
/// once in the constructor.
/// </summary>
internal class SlotEntry2 : gbr, IServiceContract
{
    internal readonly int Flags;

    internal readonly int ColumnIndex;

    internal readonly ServiceContext Source;

    internal SlotEntry2(int flags, int columnIndex, ServiceContext source)
    {
        this.Flags = flags;
        this.ColumnIndex = columnIndex;
        this.Source = source;
    }
}
