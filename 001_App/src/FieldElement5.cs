/*
 * Holds a field element as an array of 64-bit words. The array comes from a range-checked big
 * integer, from a factory call, or is used exactly as the caller passes it. Equality and hashing
 * both work on those words.
 */
using System;

internal sealed partial class FieldElement5 : FieldElementBase2
{
    protected internal readonly ulong[] words;

    public FieldElement5(Org.BouncyCastle.Math.BigInteger x)
    {
        // Throws for null and for any value that fails either of the two range checks, before
        // conversion to words.
        if (x == null || x.dzfn() < 0 || x.dsca() > 409)
            throw new ArgumentException(StringResolver2.tec(-1666566997), StringResolver2.tec(-1666567081));

        words = ArrayConverter.dqrf(x);
    }

    public FieldElement5()
    {
        words = ArrayFactory.aduw();
    }

    protected internal FieldElement5(ulong[] x)
    {
        // The array reference is kept, not copied, so later changes by the caller show up in this
        // element.
        words = x;
    }

    public override bool Equals(object? other)
    {
        // The as cast gives null for any object that is not a FieldElement5, and the comparison
        // receives that null.
        return __ndaa53d954ecfc805c0638e90(other as FieldElement5);
    }

    public override int GetHashCode()
    {
        int hc = 4090087;
        hc ^= HashHelper2.bwhm(words, 0, 7);
        return hc;
    }
}
