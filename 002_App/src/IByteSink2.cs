/*
 * Sink set up with a boolean and a ByteSink, then fed single bytes, array slices or spans, then
 * checked against expected bytes.
 */
using System;

internal interface IByteSink2
{
    void Configure(bool forward, ByteSink sink);
    void WriteByte(byte value);
    void WriteBlock(byte[] buffer, int offset, int length);
    void WriteSpan(ReadOnlySpan<byte> data);
    bool Verify(byte[] expected);
}
