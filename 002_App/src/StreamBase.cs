/*
 * Base for read-only byte streams that keeps the source stream and an int limit for subclasses;
 * the constructor checks neither.
 */
using System.IO;

internal abstract class StreamBase : ReadOnlyByteStream
{
	protected readonly Stream Stream;

	private int limit;

	internal StreamBase(Stream stream, int limit)
	{
		this.Stream = stream;
		this.limit = limit;
	}
}
