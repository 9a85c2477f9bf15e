/*
 * Byte buffer carrying a limit value, whose data may be at most 255 bytes long.
 */
using System;

#nullable disable

internal sealed class LimitedBuffer : ByteBuffer4 {
  private readonly int limit;

  public LimitedBuffer(byte[] data, int limit) : base(data)
  {
    // A 255-byte array passes; 256 bytes throw ArgumentException. The limit argument itself is not
    // checked.
    if (data.Length > (int) byte.MaxValue)
      throw new ArgumentException(StringResolver2.tec(-1666553356));
    this.limit = limit;
  }
}
