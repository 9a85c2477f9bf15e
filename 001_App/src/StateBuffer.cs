/// <summary>
/// Buffer state: chunk arrays, a current chunk, a volatile State, and Position and Limit starting
/// at -1.
/// </summary>
internal sealed class StateBuffer : ConnectionBase
{
    protected Piece[] Chunks;

    protected Piece[] PendingChunks;

    protected Piece CurrentChunk;

    internal volatile int State = 4;

    protected int Position = -1;

    protected int Limit = -1;
}
