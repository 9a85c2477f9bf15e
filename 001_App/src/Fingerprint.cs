/*
 * Wraps a ResourceWrapper2 value that can be given directly, built from a key identifier, or made
 * by hashing a public key's encoding. Equality and hash code both come from the wrapped value.
 */
using System;

sealed class Fingerprint : IEquatable<Fingerprint>
{
	private readonly ResourceWrapper2 _value;

	public Fingerprint(ResourceWrapper2 value)
	{
		this._value = value ?? throw new ArgumentNullException(StringResolver2.Get(-1666571645));
	}

	public Fingerprint(KeyIdentifier keyIdentifier)
	{
		this._value = new ResourceWrapper2(keyIdentifier);
	}

	public Fingerprint(BaseKeyHolder publicKeyInfo)
	{
		try
		{
			// The encoded public key is digested, and that digest becomes the wrapped value.
			byte[] bytes = KnownKindSet.GetKeyInfo(publicKeyInfo).GetPublicKey().GetEncoded();
			byte[] bytes2 = DigestHelper.Calculate(StringResolver2.Get(-1666487362), bytes);
			this._value = new ResourceWrapper2((ByteBlob2)new KeyFactory2(bytes2));
		}
		catch (Exception innerException)
		{
			// Any failure in lookup, encoding or hashing surfaces as a KeyException that carries
			// the cause as its inner exception.
			throw new KeyException(StringResolver2.Get(-1666572105), innerException);
		}
	}

	public bool Equals(Fingerprint other)
	{
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		object otherValue = other?._value;
		return _value.Equals(otherValue);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as Fingerprint);
	}

	public override int GetHashCode()
	{
		return _value.GetHashCode();
	}
}
