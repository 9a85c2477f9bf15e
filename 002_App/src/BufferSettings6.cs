/// <summary>
/// Async host built with code 17, receive timeout 1000, loop time 200.
/// </summary>
internal sealed class BufferSettings6 : AsyncHost
{
    public byte? m_ChunkType2;

    public BufferSettings6()
        : base(17)
    {
        _SetReceiveTimeOut(1000);
        _SetReceiveLoopTime(200);
    }
}
