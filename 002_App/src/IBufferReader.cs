/*
 * Reads bytes into an array at an offset, or into a span; each call returns an int.
 */
using System;

internal interface IBufferReader
{
    int ReadInto(byte[] buffer, int offset);
    int ReadIntoSpan(Span<byte> buffer);
}
