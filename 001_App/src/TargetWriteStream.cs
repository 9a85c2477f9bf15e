/*
 * Writes with no bytes skip the sink; the array form validates its arguments before that check.
 * The async forms route back through StreamUtil with this stream.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Write-only stream that hands every write on to a byte sink.
/// </summary>
internal sealed class TargetWriteStream : WriteOnlyStream
{
    private readonly ByteSink sink;

    public TargetWriteStream(ByteSink sink)
    {
        // A null sink is rejected at construction, so later writes never check it.
        this.sink = sink ?? throw new ArgumentNullException(StringResolver2.Resolve(-1666541265));
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        StreamUtil.ValidateBufferArguments(buffer, offset, count);
        if (count > 0)
        {
            sink.Write(buffer, offset, count);
        }
    }

    public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
    {
        return StreamUtil.WriteAsync(this, buffer, offset, count, cancellationToken);
    }

    public override void Write(ReadOnlySpan<byte> buffer)
    {
        if (!buffer.IsEmpty)
        {
            sink.Write(buffer);
        }
    }

    public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
    {
        return StreamUtil.WriteMemoryAsync(this, buffer, cancellationToken);
    }

    public override void WriteByte(byte value)
    {
        // Single bytes go straight to the sink, which also lets the base class's per-byte loops
        // reach the sink.
        sink.Write(value);
    }
}
