using Org.BouncyCastle.Math;

/// <summary>
/// Set up with a mode flag and a key, then splits data into BigIntegers or verifies data against a
/// pair of them.
/// </summary>
internal interface IKeyVerifier
{
	void Initialize(bool forSigning, KeyBase2 key);

	BigInteger[] Split(byte[] data);

	bool Verify(byte[] data, BigInteger first, BigInteger second);
}
