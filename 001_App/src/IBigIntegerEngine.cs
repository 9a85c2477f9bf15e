using System;

/// <summary>
/// Contract for BouncyCastle BigInteger work on byte data.
/// </summary>
internal interface IBigIntegerEngine
{
	Org.BouncyCastle.Math.BigInteger[] Split(Org.BouncyCastle.Math.BigInteger value, byte[] data);

	byte[] Combine(Org.BouncyCastle.Math.BigInteger first, Org.BouncyCastle.Math.BigInteger second, Org.BouncyCastle.Math.BigInteger third);

	/// <summary>
	/// Writes into a caller span and returns a count; the span must be large enough.
	/// </summary>
	int CombineInto(Org.BouncyCastle.Math.BigInteger first, Org.BouncyCastle.Math.BigInteger second, Org.BouncyCastle.Math.BigInteger third, Span<byte> output);

	/// <summary>
	/// Returns the bit length as an int.
	/// </summary>
	int BitLength(Org.BouncyCastle.Math.BigInteger value);
}
