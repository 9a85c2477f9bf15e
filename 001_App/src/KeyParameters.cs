using Org.BouncyCastle.Math;

/// <summary>
/// Holds a BouncyCastle modulus and exponent together with a digest object.
/// </summary>
internal sealed class KeyParameters
{
	protected BigInteger Modulus;

	protected BigInteger Exponent;

	protected DigestBase Digest;
}
