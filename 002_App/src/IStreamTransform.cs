/*
 * Set up with a boolean and a ByteSink, then transforms one byte, an array slice into another
 * array, or an input span into an output span.
 */
using System;

internal interface IStreamTransform
{
    void Initialize(bool forward, ByteSink sink);
    byte Transform(byte input);
    void Transform(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
    void Transform(ReadOnlySpan<byte> input, Span<byte> output);
}
