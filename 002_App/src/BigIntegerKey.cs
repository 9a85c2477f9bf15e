/*
 * Wraps a BigInteger, rejected when null, as a private key value bound to its parameters; equality
 * compares same-type instances through bqjk, and hashing XORs value and base hashes.
 */
using System;
using Org.BouncyCastle.Math;

sealed partial class BigIntegerKey : ValueHandle {
	readonly BigInteger value;
	public BigIntegerKey(BigInteger d, BigIntPairKey parameters) : base(isPrivate: true, parameters) {
		if (d == null)
		{
			throw new ArgumentNullException(StringCache.LookupString(-1644709632));
		}
		value = d;
	}
	public override bool Equals(object obj) {
		if (obj == this)
		{
			return true;
		}
		if (!(obj is BigIntegerKey other))
		{
			return false;
		}
		return bqjk(other);
	}
	public override int GetHashCode() {
		return (value.GetHashCode() ^ base.GetHashCode());
	}
}
