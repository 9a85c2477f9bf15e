/// <summary>
/// Binary-field curve that passes 163, 3, 6 and 7 to its base and sets coefficients a and b both to
/// one, cofactor two and coordinate system 6. Its order is read as a positive number from a
/// Base64-decoded string. The constructor first builds a helper point with null coordinates.
/// affineCoordinates is one shared array holding the field element one, and PrecomputedLookup only
/// stores a curve, a ulong table and a size.
/// </summary>
internal sealed class Sect163Curve : CurveBase2
{
    private static readonly FieldElement3[] affineCoordinates =
        new FieldElement3[1] { new BinaryFieldElement(Org.BouncyCastle.Math.BigInteger.One) };

    protected readonly Sect163Point curveHelper;

    public Sect163Curve()
        : base(163, 3, 6, 7)
    {
        curveHelper = new Sect163Point(this, null, null);
        CoefficientA2 = CreateFieldElement(Org.BouncyCastle.Math.BigInteger.One);
        CoefficientB2 = CoefficientA2;
        Order = new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.Decode(StringResolver2.Resolve(-1666455237)));
        Cofactor2 = Org.BouncyCastle.Math.BigInteger.Two;
        CoordinateSystem2 = 6;
    }

    private sealed class PrecomputedLookup : ItemCollection
    {
        private readonly Sect163Curve curve;
        private readonly ulong[] table;
        private readonly int size;

        internal PrecomputedLookup(Sect163Curve curve, ulong[] table, int size)
        {
            this.curve = curve;
            this.table = table;
            this.size = size;
        }
    }
}
