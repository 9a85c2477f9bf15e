/*
 * Write-only stream that sends every write to a primary and then a secondary stream, and disposes
 * both when disposed, so it owns them.
 */
using System;

#nullable disable

internal sealed class TeeStream2 : WriteOnlyStream {
  private readonly System.IO.Stream primary;
  private readonly System.IO.Stream secondary;

  public TeeStream2(System.IO.Stream primary, System.IO.Stream secondary)
  {
    this.primary = primary;
    this.secondary = secondary;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      // If primary.Dispose throws, secondary is not disposed.
      this.primary.Dispose();
      this.secondary.Dispose();
    }
    base.Dispose(disposing);
  }

  public override void Write(byte[] buffer, int offset, int count)
  {
    // There is no rollback: if the secondary write throws, the primary has already received the
    // bytes.
    this.primary.Write(buffer, offset, count);
    this.secondary.Write(buffer, offset, count);
  }

  public override void Write(ReadOnlySpan<byte> buffer)
  {
    this.primary.Write(buffer);
    this.secondary.Write(buffer);
  }

  public override void WriteByte(byte value)
  {
    this.primary.WriteByte(value);
    this.secondary.WriteByte(value);
  }
}
