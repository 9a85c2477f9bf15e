/*
 * Sets up one fixed curve: the constructor passes four fixed integers to the base class and
 * creates its arithmetic helper. It then assigns both coefficients, the order, the cofactor and
 * coordinate system 6.
 */
using System;
internal sealed class BinaryCurve283 : CurveBase2
{
	protected readonly lbl fieldArithmetic;

	public BinaryCurve283()
		: base(283, 5, 7, 12)
	{
		fieldArithmetic = new lbl(this, null, null);
		CoefficientA2 = CreateFieldElement(Org.BouncyCastle.Math.BigInteger.dsbe);
		// BigInteger(1, bytes) reads the bytes as an unsigned big-endian magnitude, and Order
		// below is built the same way.
		CoefficientB2 = CreateFieldElement(new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(StringResolver2.tec(-1666461582))));
		Order = new Org.BouncyCastle.Math.BigInteger(1, Base64Helper.bblt(StringResolver2.tec(-1666460735)));
		Cofactor2 = Org.BouncyCastle.Math.BigInteger.dsbf;
		CoordinateSystem2 = 6;
	}

	/// <summary>
	/// Single-entry array built from the same constant as coefficient A.
	/// </summary>
	private static readonly FieldElement3[] affineZs = new FieldElement3[1]
	{
		new dnj(Org.BouncyCastle.Math.BigInteger.dsbe)
	};

	private sealed class PrecomputedTable : ItemCollection
	{
		private readonly BinaryCurve283 outer;

		private readonly ulong[] table;

		private readonly int size;

		internal PrecomputedTable(BinaryCurve283 outer, ulong[] table, int size)
		{
			this.outer = outer;
			this.table = table;
			this.size = size;
		}
	}
}
