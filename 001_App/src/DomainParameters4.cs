/// <summary>
/// Eleven BigInteger parameters plus a digest; protected members on a sealed class act as private.
/// </summary>
internal sealed class DomainParameters4
{
	protected Org.BouncyCastle.Math.BigInteger parameter1;

	protected Org.BouncyCastle.Math.BigInteger parameter2;

	protected Org.BouncyCastle.Math.BigInteger parameter3;

	protected Org.BouncyCastle.Math.BigInteger parameter4;

	protected Org.BouncyCastle.Math.BigInteger parameter5;

	protected Org.BouncyCastle.Math.BigInteger parameter6;

	protected Org.BouncyCastle.Math.BigInteger parameter7;

	protected Org.BouncyCastle.Math.BigInteger parameter8;

	protected Org.BouncyCastle.Math.BigInteger parameter9;

	protected Org.BouncyCastle.Math.BigInteger parameter10;

	protected Org.BouncyCastle.Math.BigInteger parameter11;

	/// <summary>
	/// Digest and key material travel together with the numeric parameters.
	/// </summary>
	protected DigestBase digest;

	protected KeyMaterial8 keyMaterial;
}
