/*
 * Implements IWriter over a DigestBase that the constructor stores without a null check.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;

internal sealed class DigestWriter : IWriter
{
	private readonly DigestBase digest;

	public DigestWriter(DigestBase digestBase)
	{
		digest = digestBase;
	}
}
