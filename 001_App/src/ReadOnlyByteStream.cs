using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Provides a base class for streams that support reading operations. This class is abstract and cannot be
/// instantiated directly.
/// </summary>
/// <remarks>Derived classes must implement the core stream operations, such as reading data from the
/// stream. The base class provides common behaviors and default implementations for stream properties and methods.
/// Seek-related operations are not supported, and stream length and
/// position properties are not available. Use this class as a foundation for creating custom readable streams that
/// enforce read-only semantics.</remarks>
internal abstract class ReadOnlyByteStream : Stream
{
    /// <summary>
    /// Gets a value indicating whether the stream supports reading.
    /// </summary>
    public sealed override bool CanRead => true;

    /// <summary>
    /// Returns false.
    /// </summary>
    public sealed override bool CanSeek => false;

    /// <summary>
    /// Returns false.
    /// </summary>
    public sealed override bool CanWrite => false;

    /// <summary>Reads all bytes from the current stream and writes them to the specified stream.</summary>
    public override void CopyTo(Stream destination, int bufferSize)
    {
        StreamUtil.bbqo(this, destination, bufferSize);
    }

    /// <summary>Asynchronously reads all bytes from the current stream and writes them to the specified stream.</summary>
    public override Task CopyToAsync(Stream destination, int bufferSize, CancellationToken cancellationToken)
    {
        return StreamUtil.bbqo(this, destination, bufferSize, cancellationToken);
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    public sealed override void Flush()
    {
        // Do nothing
    }

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public sealed override long Length => throw new NotSupportedException();

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public sealed override long Position
    {
        get => throw new NotSupportedException();
        set => throw new NotSupportedException();
    }

    /// <summary>
    /// Reads data byte by byte through ReadByte into the specified byte array.
    /// </summary>
    /// <remarks>If an end-of-stream is reached before the requested number of bytes are read, the
    /// method returns the number of bytes actually read. If an IOException occurs after at least one byte
    /// was read, the bytes read so far are returned; otherwise the exception is rethrown.</remarks>
    /// <param name="buffer">The array of bytes to which the data will be copied. Must not be null.</param>
    /// <param name="offset">The zero-based byte offset in buffer at which to begin copying the data. Must be within the bounds of the
    /// array.</param>
    /// <param name="count">The maximum number of bytes to read into buffer. The actual number of bytes read may be less if the end of the
    /// input is reached first.</param>
    /// <returns>The total number of bytes read into the buffer. This can be less than the requested count if the end of the
    /// stream is reached.</returns>
    public override int Read(byte[] buffer, int offset, int count)
    {
        // Checks the buffer, offset and count before any byte is read.
        StreamUtil.bbqo(buffer, offset, count);

        int i;
        for (i = 0; i < count; i++)
        {
            int j;
            try
            {
                // A negative value marks end of stream and ends the read early.
                j = ReadByte();
                if (j < 0)
                {
                    break;
                }
            }
            catch (IOException)
            {
                // An IOException is passed on only when no byte has been read yet; otherwise the
                // bytes already read are returned and the error is dropped.
                if (i == 0)
                {
                    throw;
                }

                break;
            }

            // Every byte goes through ReadByte, so a derived class must override ReadByte or these
            // reads get no data.
            buffer[offset + i] = (byte)j;
        }

        return i;
    }

    /// <summary>
    /// Reads a sequence of bytes through ReadByte into the specified span.
    /// </summary>
    /// <remarks>If an end-of-stream is reached before the requested number of bytes are read, the
    /// method returns the number of bytes actually read. If an IOException occurs after at least one byte
    /// was read, the bytes read so far are returned; otherwise the exception is rethrown.</remarks>
    /// <param name="buffer">The span of memory to which the data will be copied. The number of bytes read cannot exceed the length of
    /// this span.</param>
    /// <returns>The total number of bytes read into the buffer. This can be less than the length of the buffer if the end of
    /// the stream is reached.</returns>
    public override int Read(Span<byte> buffer)
    {
        int i;
        // An empty span returns 0 without calling ReadByte.
        int count = buffer.Length;
        for (i = 0; i < count; i++)
        {
            int j;
            try
            {
                j = ReadByte();
                if (j < 0)
                {
                    break;
                }
            }
            catch (IOException)
            {
                // Behaves the same as the array overload: fails only if nothing was read.
                if (i == 0)
                {
                    throw;
                }

                break;
            }

            buffer[i] = (byte)j;
        }

        return i;
    }

    /// <summary>Asynchronously reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.</summary>
    public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
    {
        return StreamUtil.bbqo(this, buffer, cancellationToken);
    }

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public sealed override long Seek(long offset, SeekOrigin origin)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public sealed override void SetLength(long value)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public sealed override void Write(byte[] buffer, int offset, int count)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public override void Write(ReadOnlySpan<byte> buffer)
    {
        // Write(ReadOnlySpan<byte>) and WriteAsync are not sealed, unlike the other write members,
        // so a derived class may override them.
        throw new NotSupportedException();
    }

    /// <summary>
    /// Always throws a NotSupportedException.
    /// </summary>
    public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
    {
        throw new NotSupportedException();
    }
}
