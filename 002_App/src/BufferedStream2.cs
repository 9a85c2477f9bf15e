/// <summary>
/// Stream wrapper with an in-memory buffer.
/// </summary>
internal sealed class BufferedStream2 : StreamWrapperBase3
{
    private readonly MemoryStream _buffer = new MemoryStream();

    public BufferedStream2(Stream stream) : base(stream)
    {
    }

    /// <summary>
    /// The size and leaveOpen arguments go straight to the base class.
    /// </summary>
    public BufferedStream2(Stream stream, int size, bool leaveOpen) : base(stream, size, leaveOpen)
    {
    }
}
