using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Write-only stream that passes every write straight to the sink, with no buffering of its own.
/// </summary>
internal sealed class BufferedStreamWriter : WriteOnlyStream
{
    private readonly IByteSink2 target;

    public BufferedStreamWriter(IByteSink2 sink)
    {
        target = sink ?? throw new ArgumentNullException(StringCache.LookupString(-1644723765));
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        // The arguments are checked before any write, so bad offsets throw even when count is
        // zero.
        StreamCopyHelper.bgaq(buffer, offset, count);
        // Zero-length writes never reach the sink.
        if (count > 0)
        {
            target.WriteBlock(buffer, offset, count);
        }
    }

    /// <summary>
    /// The async overloads are routed through the helper, which ends up calling the synchronous
    /// paths of this stream.
    /// </summary>
    public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
    {
        return StreamCopyHelper.bgaq(this, buffer, offset, count, cancellationToken);
    }

    public override void Write(ReadOnlySpan<byte> buffer)
    {
        // Empty spans are dropped, matching the count check in the array overload.
        if (!buffer.IsEmpty)
        {
            target.WriteSpan(buffer);
        }
    }

    public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
    {
        return StreamCopyHelper.bgar(this, buffer, cancellationToken);
    }

    public override void WriteByte(byte value)
    {
        target.WriteByte(value);
    }
}
