/*
 * Bit buffer whose constructors pass straight to BufferBase2. Only the BitStringValue[] form keeps
 * its source array in Value; every other form sets Value to null.
 */
using System;

sealed partial class SegmentedBuffer : BufferBase2
{
    private readonly BitStringValue[] Value;

    public SegmentedBuffer(byte length, int bitLimit) : base(length, bitLimit) { Value = null; }

    public SegmentedBuffer(byte[] buffer, int bitLimit) : base(buffer, bitLimit) { Value = null; }

    public SegmentedBuffer(ReadOnlySpan<byte> span, int bitLimit) : base(span, bitLimit) { Value = null; }

    public SegmentedBuffer(int bitLength) : base(bitLength) { Value = null; }

    /// <summary>
    /// The values are packed into bytes for the base, and false is passed as the flag that the last
    /// constructor names immutable.
    /// </summary>
    public SegmentedBuffer(BitStringValue[] value) : base(Pack(value), false) { Value = value; }

    internal SegmentedBuffer(byte[] buffer, bool immutable) : base(buffer, immutable) { Value = null; }
}
