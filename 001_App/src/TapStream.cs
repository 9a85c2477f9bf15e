internal sealed partial class TapStream : System.IO.Stream
{
    /// <summary>
    /// Every byte read or written passes through this stream, and disposing the TapStream disposes
    /// it.
    /// </summary>
    private readonly System.IO.Stream innerStream;

    /// <summary>
    /// Either digest may be null; a null digest simply skips hashing in that direction.
    /// </summary>
    private readonly DigestBase readDigest;
    private readonly DigestBase writeDigest;

    /// <summary>
    /// No argument is checked here, so a null stream fails only on first use.
    /// </summary>
    public TapStream(System.IO.Stream stream, DigestBase readDigest, DigestBase writeDigest)
    {
        innerStream = stream;
        this.readDigest = readDigest;
        this.writeDigest = writeDigest;
    }

    public override bool CanRead => innerStream.CanRead;

    /// <summary>
    /// Length, Position, Seek and SetLength below all throw NotSupportedException, matching this
    /// false.
    /// </summary>
    public override bool CanSeek => false;

    public override bool CanWrite => innerStream.CanWrite;

    public override void CopyTo(System.IO.Stream destination, int bufferSize)
    {
        // Copying goes through GetReadStream rather than directly through innerStream, and
        // ReadAsync does the same.
        StreamUtil.CopyTo(GetReadStream(), destination, bufferSize);
    }

    public override System.Threading.Tasks.Task CopyToAsync(
        System.IO.Stream destination,
        int bufferSize,
        System.Threading.CancellationToken cancellationToken)
    {
        return StreamUtil.CopyToAsync(GetReadStream(), destination, bufferSize, cancellationToken);
    }

    public override void Flush()
    {
        innerStream.Flush();
    }

    public override long Length => throw new System.NotSupportedException();

    public override long Position
    {
        get => throw new System.NotSupportedException();
        set => throw new System.NotSupportedException();
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        // Only the bytes actually returned are hashed: a request for 100 bytes that yields 40
        // feeds 40 bytes, and a 0 at end of stream feeds nothing.
        int bytesRead = innerStream.Read(buffer, offset, count);

        if (readDigest != null)
        {
            if (bytesRead > 0)
            {
                readDigest.Read(buffer, offset, bytesRead);
            }
        }

        return bytesRead;
    }

    public override int Read(System.Span<byte> buffer)
    {
        int bytesRead = innerStream.Read(buffer);

        if (readDigest != null)
        {
            if (bytesRead > 0)
            {
                // The span is cut to bytesRead so that the unfilled tail is not hashed.
                readDigest.Read(buffer.Slice(0, bytesRead));
            }
        }

        return bytesRead;
    }

    public override System.Threading.Tasks.ValueTask<int> ReadAsync(
        System.Memory<byte> buffer,
        System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
    {
        return StreamUtil.ReadAsync(GetReadStream(), buffer, cancellationToken);
    }

    public override int ReadByte()
    {
        int value = innerStream.ReadByte();

        if (readDigest != null)
        {
            // A value of -1 marks end of stream and is not hashed; any value from 0 to 255 is fed
            // as one byte.
            if (value >= 0)
            {
                readDigest.Read((byte)value);
            }
        }

        return value;
    }

    public override long Seek(long offset, System.IO.SeekOrigin origin)
    {
        throw new System.NotSupportedException();
    }

    public override void SetLength(long value)
    {
        throw new System.NotSupportedException();
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        // The digest is updated before innerStream.Write, so if the inner write throws, the digest
        // has already absorbed these bytes.
        if (writeDigest != null)
        {
            // mimic checks that Stream.Write would do anyway
            StreamUtil.ValidateBufferArguments(buffer, offset, count);

            // A zero count leaves the digest untouched but is still passed on to the inner stream.
            if (count > 0)
            {
                writeDigest.Read(buffer, offset, count);
            }
        }

        innerStream.Write(buffer, offset, count);
    }

    public override System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count, System.Threading.CancellationToken cancellationToken)
    {
        if (writeDigest != null)
        {
            // mimic checks that Stream.WriteAsync would do anyway
            StreamUtil.ValidateBufferArguments(buffer, offset, count);

            if (count > 0)
            {
                // A cancelled token returns a cancelled task before any hashing, so the digest
                // never takes in bytes that are not written. Without a write digest, cancellation
                // is left to the inner stream.
                if (cancellationToken.IsCancellationRequested)
                {
                    return System.Threading.Tasks.Task.FromCanceled(cancellationToken);
                }

                writeDigest.Read(buffer, offset, count);
            }
        }

        return innerStream.WriteAsync(buffer, offset, count, cancellationToken);
    }

    public override void Write(System.ReadOnlySpan<byte> buffer)
    {
        if (writeDigest != null)
        {
            // An empty span goes to the inner stream without touching the digest.
            if (!buffer.IsEmpty)
            {
                writeDigest.Read(buffer);
            }
        }

        innerStream.Write(buffer);
    }

    public override System.Threading.Tasks.ValueTask WriteAsync(
        System.ReadOnlyMemory<byte> buffer,
        System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
    {
        if (writeDigest != null)
        {
            if (!buffer.IsEmpty)
            {
                // This follows the same order as the array overload: cancellation first, then
                // hashing, then the hand-off to innerStream.
                if (cancellationToken.IsCancellationRequested)
                {
                    return System.Threading.Tasks.ValueTask.FromCanceled(cancellationToken);
                }

                writeDigest.Read(buffer.Span);
            }
        }

        return innerStream.WriteAsync(buffer, cancellationToken);
    }

    public override void WriteByte(byte value)
    {
        if (writeDigest != null)
        {
            // Unlike the buffer overloads, every single byte is hashed with no further check.
            writeDigest.Read(value);
        }

        innerStream.WriteByte(value);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Disposing the wrapper closes the inner stream, while the digests are not disposed
            // here.
            innerStream.Dispose();
        }

        base.Dispose(disposing);
    }
}
