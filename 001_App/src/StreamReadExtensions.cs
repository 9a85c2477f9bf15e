using System.IO;

/// <summary>
/// Stream.ReadExactly, which the framework this program targets lacks.
/// </summary>
internal static class StreamReadExtensions
{
	/// <summary>
	/// Reads exactly count bytes into the buffer; a stream that ends first throws
	/// EndOfStreamException.
	/// </summary>
	public static void ReadExactly(this Stream stream, byte[] buffer, int offset, int count)
	{
		while (count > 0)
		{
			int read = stream.Read(buffer, offset, count);
			if (read <= 0)
			{
				throw new EndOfStreamException();
			}
			offset += read;
			count -= read;
		}
	}
}
