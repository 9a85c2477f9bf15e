/*
 * Defines a curve over a binary field with fixed parameters. The constructor passes shape numbers
 * to the base and builds a point context bound to this curve. It then sets X and Y as field
 * elements, and sets Scale, Offset and Precision from fixed values. A static array holds the
 * single Z value one, and a nested class pairs a curve with a word table and its size.
 */
using Org.BouncyCastle.Math;

internal sealed class BinaryFieldCurve : CurveBase
{
    protected readonly Field113Point Context;

    public BinaryFieldCurve() : base(113, 9, 0, 0)
    {
        this.Context = new Field113Point(this, null, null);
        // Sign 1 makes BigInteger read the decoded bytes as an unsigned big-endian magnitude, so a
        // leading high bit never gives a negative value; FromInteger then turns that integer into
        // a field element.
        X = FromInteger(new BigInteger(1, SpanActionHost.DecodeHex(StringCache.LookupString(-1644808909))));
        Y = FromInteger(new BigInteger(1, SpanActionHost.DecodeHex(StringCache.LookupString(-1644808882))));
        // Unlike X and Y, Scale stays a plain BigInteger and is not turned into a field element.
        Scale = new BigInteger(1, SpanActionHost.DecodeHex(StringCache.LookupString(-1644808859)));
        Offset = BigInteger.Two;
        Precision = 6;
    }

    private static readonly NumericElement[] AffineZs = new NumericElement[]
    {
        new Field113Element(BigInteger.One)
    };

    /// <summary>
    /// Stores its curve, a table of 64-bit words and a size, and nothing here reads them.
    /// </summary>
    private sealed class CurvePointCache : EntrySource
    {
        private readonly BinaryFieldCurve outer;

        private readonly ulong[] table;

        private readonly int size;

        internal CurvePointCache(BinaryFieldCurve outer, ulong[] table, int size)
        {
            this.outer = outer;
            this.table = table;
            this.size = size;
        }
    }
}
