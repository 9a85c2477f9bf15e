internal sealed class LookupTable2
{
    /// <summary>
    /// One entry for each possible byte value, 0 to 255.
    /// </summary>
    internal readonly short[] lookupValues = new short[256];
    public LookupTable2() { }
}
