/*
 * Holds three BigInteger values with value equality: Equals accepts only another BitLengthHelper
 * and defers to IsEqualTo, and GetHashCode mixes first and third.
 */
using System;

internal sealed partial class BitLengthHelper : FieldElementBase
{
    private readonly Org.BouncyCastle.Math.BigInteger first;
    private readonly Org.BouncyCastle.Math.BigInteger second;
    private readonly Org.BouncyCastle.Math.BigInteger third;

    internal BitLengthHelper(Org.BouncyCastle.Math.BigInteger first, Org.BouncyCastle.Math.BigInteger second,
        Org.BouncyCastle.Math.BigInteger third)
    {
        this.first = first;
        this.second = second;
        this.third = third;
    }

    public override bool Equals(object obj)
    {
        BitLengthHelper other;
        other = obj as BitLengthHelper;

        // A null or any other type fails the as cast and returns false before IsEqualTo runs.
        return other != null && IsEqualTo(other);
    }

    public override int GetHashCode()
    {
        int hash;
        // second plays no part in the hash.
        hash = HashCode.Combine<Org.BouncyCastle.Math.BigInteger, Org.BouncyCastle.Math.BigInteger>(first, third);

        return hash;
    }
}
