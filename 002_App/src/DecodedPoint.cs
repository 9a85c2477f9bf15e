internal sealed partial class DecodedPoint : FieldElementBase
{
	protected internal readonly ulong[] Words;
	public DecodedPoint(Org.BouncyCastle.Math.BigInteger a)
	{
		// Rejects null, negative or wider than 233-bit values; BinaryField233Codec then converts
		// an accepted value into 64-bit words.
		if (a == null || a.SignValue < 0 || a.BitLength > 233)
		{
			throw new System.ArgumentException(StringCache.LookupString(-1644698519), StringCache.LookupString(-1644698179));
		}
		Words = BinaryField233Codec.FromBigInteger(a);
	}
	public DecodedPoint()
	{
		Words = LimbFactory.Create64();
	}
	protected internal DecodedPoint(ulong[] a)
	{
		// Wraps the given array without copying it, so the caller's later writes change this
		// element.
		Words = a;
	}
	public override bool Equals(object a)
	{
		return EqualsElement(a as DecodedPoint);
	}

	public override int GetHashCode()
	{
		return 2330074 ^ EmptyArrays.ComputeHashCode(Words, 0, 4);
	}

}
