/*
 * Extends BaseKeyHolder with a certificate store and an algorithm identifier. Equality is decided
 * by dkml against another KeyParametersBase.
 */
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Utilities;

internal partial class KeyParametersBase : BaseKeyHolder
{
	private readonly CertificateStore store;

	private readonly ObjectIdentifier algorithmOid;

	protected KeyParametersBase(bool isPrivate, CertificateStore certificateStore, ObjectIdentifier oid)
		: base(isPrivate)
	{
		store = certificateStore;
		algorithmOid = oid;
	}

	public override bool Equals(object other)
	{
		if (other == this)
		{
			return true;
		}
		return other is KeyParametersBase obj && dkml(obj);
	}

	public override int GetHashCode()
	{
		// The hash is the base hash, XORed with the store's hash only when a store is present. The
		// algorithm identifier is left out, so objects that differ only there share a hash.
		int num = base.GetHashCode();
		if (store != null)
		{
			num ^= store.GetHashCode();
		}
		return num;
	}
}
