internal sealed class Segment : IValueAccessor
{
    /// <summary>
    /// Offset and length are stored without checking that they fit within data.
    /// </summary>
    internal Segment(int offset, int length, byte[] data)
    {
        this.offset = offset;
        this.length = length;
        this.data = data;
    }

    private readonly int offset;

    private readonly int length;

    private readonly byte[] data;
}
