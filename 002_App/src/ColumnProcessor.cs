/*
 * EvaluatorBase subclass with two private nested holders, each pairing a ByteReader2 source with a
 * ushort-and-UintPair-to-ushort delegate.
 */
using System;

internal sealed class ColumnProcessor :
    EvaluatorBase
{
    private sealed class FilterContext
    {
        public ByteReader2 source;

        public Func<ushort, UintPair, ushort> aggregator;
    }

    private sealed class ProjectorContext
    {
        public ByteReader2 source;

        public Func<ushort, UintPair, ushort> selector;
    }
}
