/*
 * Holds a big integer key next to a parameter set and rejects a null key. Hashing combines the
 * key's hash with the base hash.
 */
using System;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class KeyBase : Signer
{
    private readonly Org.BouncyCastle.Math.BigInteger key;

    public KeyBase(Org.BouncyCastle.Math.BigInteger loadedKey, IntegerPairKey parameters)
        : base(true, parameters)
    {
        if (loadedKey == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666555658));
        }

        key = loadedKey;
    }

    public override bool Equals(object obj)
    {
        if (obj == this)
        {
            return true;
        }

        if (!(obj is KeyBase o))
        {
            return false;
        }

        // Matching the type is not enough; axhz decides whether the two instances count as equal.
        return axhz(o);
    }

    public override int GetHashCode()
    {
        return key.GetHashCode() ^ base.GetHashCode();
    }
}
