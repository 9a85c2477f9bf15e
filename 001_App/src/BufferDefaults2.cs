/// <summary>
/// Sets bufferSize once: 4096 when Formatter2.UseLargeBuffers() is true, otherwise 1024.
/// </summary>
static class BufferDefaults2
{
	private static readonly int bufferSize = Formatter2.UseLargeBuffers() ? 4096 : 1024;
}
