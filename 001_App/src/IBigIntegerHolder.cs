using Org.BouncyCastle.Math;

/// <summary>
/// Yields a BouncyCastle BigInteger, either directly or computed from an input value.
/// </summary>
internal interface IBigIntegerHolder
{
	BigInteger GetValue();

	BigInteger GetValue(BigInteger input);
}
