/// <summary>
/// Mutable holder with public input and work buffers and their offsets and lengths, a total length,
/// a position, a label, linked state and handler objects, a depth, a counter and a running checksum
/// created fresh for each instance.
/// </summary>
internal sealed class BufferState
{
    public byte[] inputBuffer;

    public int inputOffset;

    public int length;

    public long totalLength;

    public byte[] workBuffer;

    public int workOffset;

    public int workLength;

    public long position;

    public string label;

    internal DeflateState stateHolder;

    internal SessionState10 handler;

    internal int depth;

    public long counter;

    internal RunningChecksum statistics = new RunningChecksum();

    public BufferState()
    {
    }
}
