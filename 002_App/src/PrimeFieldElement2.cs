internal sealed partial class PrimeFieldElement2 : FieldBase
{
	public static readonly Org.BouncyCastle.Math.BigInteger PrimeModulus;
	private static readonly uint[] PrimeWords;
	protected internal readonly uint[] Digits;
	public PrimeFieldElement2(Org.BouncyCastle.Math.BigInteger a)
	{
		// Only values from 0 up to PrimeModulus minus one are accepted, so every element built
		// here is already reduced; null, negative or larger inputs throw.
		if (a == null || a.SignValue < 0 || a.CompareTo(PrimeModulus) >= 0)
		{
			throw new System.ArgumentException(StringCache.LookupString(-1644697243), StringCache.LookupString(-1644696901));
		}
		Digits = WordConstantTables.FromBigInteger(a);
	}
	public PrimeFieldElement2()
	{
		Digits = PrimeFieldZero.Create();
	}
	protected internal PrimeFieldElement2(uint[] a)
	{
		// Stores the array by reference with no range check against PrimeModulus.
		Digits = a;
	}
	public override bool Equals(object a)
	{
		return EqualsElement(a as PrimeFieldElement2);
	}

	public override int GetHashCode()
	{
		// Combines the modulus hash with a hash over seven entries of Digits.
		return PrimeModulus.GetHashCode() ^ EmptyArrays.ComputeHashCode(Digits, 0, 7);
	}

}
