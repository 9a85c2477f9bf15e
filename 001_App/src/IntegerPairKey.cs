/*
 * Key made of two required big integers and a count. Equals returns true for the same reference
 * and false for null or another type, and any other IntegerPairKey is judged by IsEqual.
 */
using System;
using Org.BouncyCastle.Math;

internal sealed partial class IntegerPairKey : KeyBase2
{
    private readonly BigInteger first;
    private readonly BigInteger second;
    private readonly int count;

    public IntegerPairKey(BigInteger first, BigInteger second, int count)
    {
        if (first == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666555680));
        }
        if (second == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666555669));
        }
        this.first = first;
        this.second = second;
        this.count = count;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(obj, this))
        {
            return true;
        }
        IntegerPairKey other = obj as IntegerPairKey;
        if (other == null)
        {
            return false;
        }
        return IsEqual(other);
    }

    public override int GetHashCode()
    {
        // XOR does not depend on order, so swapping first and second gives the same hash: first 3,
        // second 5 and first 5, second 3 hash alike.
        return first.GetHashCode() ^ second.GetHashCode() ^ count;
    }
}
