using System.Collections.Concurrent;

internal sealed class ChunkedWriter : ImageBase, IEncodable
{
    private readonly qec target;
    private readonly byte[] buffer;

    /// <summary>
    /// The buffer is allocated at the given size. A negative size throws OverflowException, and
    /// zero gives an empty buffer.
    /// </summary>
    public ChunkedWriter(qec output, int size)
    {
        target = output;
        buffer = new byte[size];
    }
}
