/// <summary>
/// Holds a 256-entry short table, all zero after construction.
/// </summary>
internal sealed class ShortLookupTable
{
    internal readonly short[] Lookup = new short[256];

    public ShortLookupTable()
    {
    }
}
