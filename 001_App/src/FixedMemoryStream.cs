using System.IO;

internal sealed class FixedMemoryStream : System.IO.MemoryStream {
    /// <summary>
    /// Not writable, and the buffer is publicly visible. origin records where this stream's window
    /// starts in buffer.
    /// </summary>
    internal FixedMemoryStream(byte[] buffer, int index, int count) : base(buffer, index, count, false, true) {
		origin = index;
	}
	private readonly int origin;
}
