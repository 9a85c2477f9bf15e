/*
 * Wraps a stream and passes each overridden member straight to it. A subclass can then override
 * only the operations it changes. The wrapper owns the inner stream, so disposing the wrapper
 * disposes it too. CopyTo, CopyToAsync and the Memory-based async read and write go through
 * StreamCopyHelper instead of calling the inner stream's own methods.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Stream that forwards every operation to an inner stream and disposes it with itself.
/// </summary>
internal class StreamWrapperBase2 : Stream
{
    /// <summary>
    /// Set once in the constructor and never null afterward; subclasses use it directly.
    /// </summary>
    protected readonly Stream innerStream;

    public StreamWrapperBase2(Stream innerStream)
    {
        // Null is rejected here, so no forwarding member needs its own null check.
        this.innerStream = innerStream ?? throw new ArgumentNullException(StringCache.LookupString(-1644893279));
    }

    /// <summary>
    /// Capability checks are left to the inner stream, so any exception it raises for an
    /// unsupported operation passes through unchanged.
    /// </summary>
    public override bool CanRead => innerStream.CanRead;

    public override bool CanSeek => innerStream.CanSeek;

    public override bool CanWrite => innerStream.CanWrite;

    public override void CopyTo(Stream destination, int bufferSize)
    {
        StreamCopyHelper.Copy(innerStream, destination, bufferSize);
    }

    public override Task CopyToAsync(Stream destination, int bufferSize, CancellationToken cancellationToken)
    {
        return StreamCopyHelper.CopyAsync(innerStream, destination, bufferSize, cancellationToken);
    }

    public override void Flush()
    {
        innerStream.Flush();
    }

    public override long Length => innerStream.Length;

    public override long Position
    {
        get => innerStream.Position;
        set => innerStream.Position = value;
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        return innerStream.Read(buffer, offset, count);
    }

    public override int Read(Span<byte> buffer)
    {
        return innerStream.Read(buffer);
    }

    /// <summary>
    /// Only the Memory-based async overloads are overridden here. The array-based ReadAsync and
    /// WriteAsync use the Stream base behavior.
    /// </summary>
    public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
    {
        return StreamCopyHelper.ReadAsync(innerStream, buffer, cancellationToken);
    }

    public override int ReadByte()
    {
        return innerStream.ReadByte();
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        return innerStream.Seek(offset, origin);
    }

    public override void SetLength(long value)
    {
        innerStream.SetLength(value);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        innerStream.Write(buffer, offset, count);
    }

    public override void Write(ReadOnlySpan<byte> buffer)
    {
        innerStream.Write(buffer);
    }

    public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
    {
        return StreamCopyHelper.WriteAsync(innerStream, buffer, cancellationToken);
    }

    public override void WriteByte(byte value)
    {
        innerStream.WriteByte(value);
    }

    protected override void Dispose(bool disposing)
    {
        // The inner stream is disposed only when disposing is true, not from a finalizer, and
        // before base.Dispose runs.
        if (disposing)
        {
            innerStream.Dispose();
        }

        base.Dispose(disposing);
    }
}
