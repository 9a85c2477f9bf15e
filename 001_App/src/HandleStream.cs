/*
 * Adapts an AbstractStreamSession to System.IO.Stream. Synchronous reads, writes and flush go
 * straight to the session, while the async and CopyTo overrides pass this stream to
 * StreamUtil.bbqo. The stream is forward-only: seeking, SetLength, Length and Position all throw
 * NotSupportedException. Disposing the stream also disposes the session, so the stream owns it.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

#nullable disable

internal sealed class HandleStream : Stream {
  private readonly AbstractStreamSession session;

  internal HandleStream(AbstractStreamSession session) => this.session = session;

  protected override void Dispose(bool disposing)
  {
    // The session is released only on explicit disposal; a finalizer call with disposing false
    // leaves it alone.
    if (disposing)
      session.Dispose();
    base.Dispose(disposing);
  }

  public override void Flush() => session.Flush();

  public override int Read(byte[] buffer, int offset, int count) => session.Read(buffer, offset, count);

  public override int Read(Span<byte> buffer) => session.Read(buffer);

  public override int ReadByte()
  {
    byte[] single = new byte[1];
    // A read of zero or fewer bytes maps to -1, the Stream end-of-data value; a data byte is cast
    // to int first, so 0xFF returns 255, never -1.
    return session.Read(single, 0, 1) <= 0 ? -1 : (int) single[0];
  }

  public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

  public override void SetLength(long value) => throw new NotSupportedException();

  public override void Write(byte[] buffer, int offset, int count) => session.Write(buffer, offset, count);

  public override void Write(ReadOnlySpan<byte> buffer) => session.Write(buffer);

  public override void WriteByte(byte value)
  {
    // A new one-byte array is allocated on every call, so writing byte by byte is costlier than
    // the buffer overloads.
    byte[] buffer = new byte[1]{ value };
    session.Write(buffer, 0, 1);
  }

  /// <summary>
  /// Both async overrides hand this stream, the buffer and the token to StreamUtil.bbqo instead of
  /// calling the session directly.
  /// </summary>
  public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default (CancellationToken)) => StreamUtil.bbqo((Stream) this, buffer, cancellationToken);

  public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default (CancellationToken)) => StreamUtil.bbqo((Stream) this, buffer, cancellationToken);

  public override bool CanRead => true;

  public override bool CanSeek => false;

  public override bool CanWrite => true;

  /// <summary>
  /// Both copy overrides likewise route through StreamUtil.bbqo with this stream as source.
  /// </summary>
  public override void CopyTo(Stream destination, int bufferSize) => StreamUtil.bbqo((Stream) this, destination, bufferSize);

  public override Task CopyToAsync(Stream destination, int bufferSize, CancellationToken cancellationToken) => StreamUtil.bbqo((Stream) this, destination, bufferSize, cancellationToken);

  public override long Length => throw new NotSupportedException();

  public override long Position
  {
    get => throw new NotSupportedException();
    set => throw new NotSupportedException();
  }
}
