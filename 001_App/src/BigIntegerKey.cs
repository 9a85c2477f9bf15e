/*
 * Key object that wraps a non-null BouncyCastle BigInteger together with domain parameters passed
 * to the base class. Equality and hashing combine the value with the base state.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal sealed partial class BigIntegerKey : KeyedItem
{
	private readonly Org.BouncyCastle.Math.BigInteger value;

	public BigIntegerKey(Org.BouncyCastle.Math.BigInteger value, DomainParameters3 parameters)
		: base(true, parameters)
	{
		if (value == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Get(-1666549019));
		}
		this.value = value;
	}

	public override bool Equals(object obj)
	{
		// Same reference returns true at once, and a non-BigIntegerKey returns false before
		// IsEqual runs.
		if (obj == (object)this)
		{
			return true;
		}
		BigIntegerKey other = obj as BigIntegerKey;
		if (other == null)
		{
			return false;
		}
		return IsEqual(other);
	}

	public override int GetHashCode()
	{
		// The hash XORs the value's hash with the base hash.
		return value.GetHashCode() ^ base.GetHashCode();
	}
}
