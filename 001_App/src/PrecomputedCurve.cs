/// <summary>
/// Curve whose parameters are set in its constructor. The base receives fixed numbers, then a is 0,
/// b is 1, the cofactor is 4 and the order is read from a Base64 string. A nested table type keeps
/// an owner curve, a ulong array and an entry count.
/// </summary>
internal sealed class PrecomputedCurve : CurveBase2 {
    protected readonly CurveBase3 curve;
    public PrecomputedCurve() : base(409, 87, 0, 0) {
        curve = new CurveBase3(this, (FieldElement3)null, (FieldElement3)null);
        CoefficientA2 = CreateFieldElement(Org.BouncyCastle.Math.BigInteger.Zero);
        CoefficientB2 = CreateFieldElement(Org.BouncyCastle.Math.BigInteger.One);
        // The sign argument 1 makes the decoded bytes an unsigned big-endian magnitude, positive
        // even when the top bit is set.
        Order = new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.Decode(StringResolver2.Get(-1666460990)));
        Cofactor2 = Org.BouncyCastle.Math.BigInteger.Four;
        CoordinateSystem2 = 6;
    }
    private static readonly FieldElement3[] coefficients = new FieldElement3[]{new FieldElement5(Org.BouncyCastle.Math.BigInteger.One)};
    private sealed class PrecomputedTable : ItemCollection {
        private readonly PrecomputedCurve owner;
        private readonly ulong[] table;
        private readonly int size;
        internal PrecomputedTable(PrecomputedCurve curve, ulong[] entries, int count) {
            owner = curve;
            table = entries;
            size = count;
        }
    }
}
