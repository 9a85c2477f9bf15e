using Org.BouncyCastle.Math;

internal static class CurveTables {
    /// <summary>
    /// Static initializers run in text order. These constants must stay above the tables that use
    /// them, or the tables would be built with null entries.
    /// </summary>
    private static readonly BigInteger minusOne = BigInteger.One.Negate();

    private static readonly BigInteger minusTwo = BigInteger.Two.Negate();

    private static readonly BigInteger minusThree = BigInteger.Three.Negate();

    private static readonly BigInteger four = BigInteger.Four;

    private static readonly string tableName = StringResolver2.Resolve(-1666560062);

    /// <summary>
    /// Only odd indices hold entries and every even slot is null, so the index is expected to be
    /// odd. Index 1 is (1, 0) and index 15 is (-1, 0).
    /// </summary>
    public static readonly ZTauElement[] pointTable = new ZTauElement[16] {
        null,
        new ZTauElement(BigInteger.One, BigInteger.Zero),
        null,
        new ZTauElement(minusThree, minusOne),
        null,
        new ZTauElement(minusOne, minusOne),
        null,
        new ZTauElement(BigInteger.One, minusOne),
        null,
        new ZTauElement(minusOne, BigInteger.One),
        null,
        new ZTauElement(BigInteger.One, BigInteger.One),
        null,
        new ZTauElement(BigInteger.Three, BigInteger.One),
        null,
        new ZTauElement(minusOne, BigInteger.Zero)
    };

    /// <summary>
    /// Same odd-index layout as pointTable, with 8 slots. Index 7 is the four-digit sequence -1, 0,
    /// 0, 1.
    /// </summary>
    public static readonly sbyte[][] scalarTable = new sbyte[8][] {
        null,
        new sbyte[1] { 1 },
        null,
        new sbyte[3] { -1, 0, 1 },
        null,
        new sbyte[3] { 1, 0, 1 },
        null,
        new sbyte[4] { -1, 0, 0, 1 }
    };

    /// <summary>
    /// The same layout as pointTable with the sign of the second component flipped at every odd
    /// index. For example, index 3 is (-3, 1) here against (-3, -1) there.
    /// </summary>
    public static readonly ZTauElement[] altPointTable = new ZTauElement[16] {
        null,
        new ZTauElement(BigInteger.One, BigInteger.Zero),
        null,
        new ZTauElement(minusThree, BigInteger.One),
        null,
        new ZTauElement(minusOne, BigInteger.One),
        null,
        new ZTauElement(BigInteger.One, BigInteger.One),
        null,
        new ZTauElement(minusOne, minusOne),
        null,
        new ZTauElement(BigInteger.One, minusOne),
        null,
        new ZTauElement(BigInteger.Three, minusOne),
        null,
        new ZTauElement(minusOne, BigInteger.Zero)
    };

    /// <summary>
    /// Identical to scalarTable except the last digit at index 7, which is -1 here instead of 1.
    /// </summary>
    public static readonly sbyte[][] altScalarTable = new sbyte[8][] {
        null,
        new sbyte[1] { 1 },
        null,
        new sbyte[3] { -1, 0, 1 },
        null,
        new sbyte[3] { 1, 0, 1 },
        null,
        new sbyte[4] { -1, 0, 0, -1 }
    };

    private sealed class FieldCurve : ConnectionBase {
        private readonly BigInteger firstValue;

        private readonly BigInteger secondValue;

        private readonly BigInteger thirdValue;

        internal FieldCurve(BigInteger first, BigInteger second, BigInteger third) {
            firstValue = first;
            secondValue = second;
            thirdValue = third;
        }
    }

    private sealed class ScalarTerm : IFilter {
        private readonly CurveBase2 curve;

        private readonly sbyte factor;

        private readonly bool flag;

        internal ScalarTerm(CurveBase2 curve, sbyte factor, bool flag) {
            this.curve = curve;
            this.factor = factor;
            this.flag = flag;
        }
    }
}
