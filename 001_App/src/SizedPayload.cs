/// <summary>
/// Pairs a length that fits in an unsigned 32-bit value with a required byte array; the length is
/// not compared with the array's size.
/// </summary>
internal class SizedPayload : BinaryReaderAdapter
{
    public readonly uint length;

    public readonly byte[]? data;

    /// <summary>
    /// Accepts lengths from 0 through 4294967295; -1 or 4294967296 throws before the null check is
    /// reached.
    /// </summary>
    public SizedPayload(long a, byte[]? b)
    {
        bool d =
            a > 4294967295L || a < 0L;
        if (d)
        {
            throw new System.ArgumentOutOfRangeException();
        }

        bool g = b == null;
        if (g)
        {
            throw new System.ArgumentNullException();
        }

        length = (uint)a;
        data = b;
    }
}
