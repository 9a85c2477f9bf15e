/*
 * Wraps another KeyBase2 together with its own byte array taken from a span.
 */
using System;

#nullable disable

internal sealed class BufferedWrapper : KeyBase2 {
  private readonly KeyBase2 inner;
  private readonly byte[] buffer;

  public BufferedWrapper(KeyBase2 inner, ReadOnlySpan<byte> buffer)
  {
    this.inner = inner;
    // ToArray gives a new array, so later changes to the caller's span memory do not reach this
    // wrapper.
    this.buffer = buffer.ToArray();
  }
}
