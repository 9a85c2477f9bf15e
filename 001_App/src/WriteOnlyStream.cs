/*
 * Seals the read, seek and length members so they report unsupported, and turns every array or
 * span write into one WriteByte call per byte. Subclasses supply WriteByte and may replace the
 * loops with bulk writes.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Base for streams that can only be written to; every write is broken down into single bytes.
/// </summary>
internal abstract class WriteOnlyStream : Stream
{
    public sealed override bool CanRead => false;

    public sealed override bool CanSeek => false;

    public sealed override bool CanWrite => true;

    /// <summary>
    /// Copying has to read from this stream, so it is unsupported.
    /// </summary>
    public override void CopyTo(Stream destination, int bufferSize)
    {
        throw new NotSupportedException();
    }

    public override Task CopyToAsync(Stream destination, int bufferSize, CancellationToken cancellationToken)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Nothing is buffered here, so Flush has nothing to do.
    /// </summary>
    public override void Flush()
    {
    }

    public sealed override long Length => throw new NotSupportedException();

    public sealed override long Position
    {
        get => throw new NotSupportedException();
        set => throw new NotSupportedException();
    }

    public sealed override int Read(byte[] buffer, int offset, int count)
    {
        throw new NotSupportedException();
    }

    public sealed override int Read(Span<byte> buffer)
    {
        throw new NotSupportedException();
    }

    public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
    {
        throw new NotSupportedException();
    }

    public sealed override long Seek(long offset, SeekOrigin origin)
    {
        throw new NotSupportedException();
    }

    public sealed override void SetLength(long value)
    {
        throw new NotSupportedException();
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        StreamUtil.ValidateBufferArguments(buffer, offset, count);
        // For offset 2 and count 3, this writes buffer[2], buffer[3] and buffer[4]. A subclass
        // must override WriteByte, because Stream's default WriteByte calls this Write, which
        // would call WriteByte again.
        for (int i = 0; i < count; i++)
        {
            WriteByte(buffer[offset + i]);
        }
    }

    public override void Write(ReadOnlySpan<byte> buffer)
    {
        int length = buffer.Length;
        for (int i = 0; i < length; i++)
        {
            WriteByte(buffer[i]);
        }
    }

    public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
    {
        // Async memory writes are handed to StreamUtil together with this stream.
        return StreamUtil.WriteAsync(this, buffer, cancellationToken);
    }
}
