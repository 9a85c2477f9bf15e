internal sealed partial class BinaryField239Element : FieldElementBase
{
	protected internal readonly ulong[] Words;
	public BinaryField239Element(Org.BouncyCastle.Math.BigInteger a)
	{
		// Accepts only non-negative values of at most 239 bits; null, negative or wider inputs
		// throw ArgumentException before any conversion is attempted.
		if (a == null || a.SignValue < 0 || a.BitLength > 239)
		{
			throw new System.ArgumentException(StringCache.LookupString(-1644698205), StringCache.LookupString(-1644698121));
		}
		Words = FieldConverter.FromBigInteger(a);
	}
	public BinaryField239Element()
	{
		Words = LimbFactory.Create64();
	}
	protected internal BinaryField239Element(ulong[] a)
	{
		// Keeps the caller's array by reference, so later writes to that array show through in
		// this element.
		Words = a;
	}
	public override bool Equals(object a)
	{
		return EqualsElement(a as BinaryField239Element);
	}

	public override int GetHashCode()
	{
		return 23900158 ^ EmptyArrays.ComputeHashCode(Words, 0, 4);
	}

}
