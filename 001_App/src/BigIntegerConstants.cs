/*
 * Caches BouncyCastle BigInteger values in private static fields: the value of BigInteger.dsbf, 12
 * and 24 built through dzev, the dsay and dsaz int tables, and each dsaz entry converted to a
 * BigInteger.
 */
using Org.BouncyCastle.Math;
using System;

internal sealed class BigIntegerConstants
{
	private static readonly Org.BouncyCastle.Math.BigInteger BaseValue = Org.BouncyCastle.Math.BigInteger.dsbf;
	private static readonly Org.BouncyCastle.Math.BigInteger Twelve = Org.BouncyCastle.Math.BigInteger.dzev(12);
	private static readonly Org.BouncyCastle.Math.BigInteger TwentyFour = Org.BouncyCastle.Math.BigInteger.dzev(24);
	private static readonly int[][] PrimeLists = Org.BouncyCastle.Math.BigInteger.dsay;
	private static readonly int[] PrimeProducts = Org.BouncyCastle.Math.BigInteger.dsaz;
	/// <summary>
	/// Array.ConvertAll calls dzev once per PrimeProducts entry, in index order, so the result has
	/// the same length and order. PrimeProducts is declared just above, so it is already set when
	/// this line runs.
	/// </summary>
	private static readonly Org.BouncyCastle.Math.BigInteger[] PrimeProductValues = Array.ConvertAll<int, Org.BouncyCastle.Math.BigInteger>(PrimeProducts, new Converter<int, Org.BouncyCastle.Math.BigInteger>(Org.BouncyCastle.Math.BigInteger.dzev));
}
