/*
 * Wraps a non-negative integer of at most 233 bits as an array of 64-bit words. The public
 * constructor checks the range and converts the value. The parameterless constructor takes its
 * words from Generator.Create. Equality and hashing both work on that word array.
 */
#pragma warning disable IDE0060
#pragma warning disable IDE0079

internal sealed partial class BinaryFieldElement2 : FieldElementBase2
{
    protected internal readonly ulong[] Words;

    public BinaryFieldElement2(Org.BouncyCastle.Math.BigInteger x)
    {
        // A null value, a negative value or one longer than 233 bits is rejected. Any value that
        // passes fits in four 64-bit words (256 bits).
        if ((x == null) || (x.GetSignValue() < 0) || (x.GetBitLength() > 233))
        {
            throw new System.ArgumentException(StringResolver2.Get(-1666566835), StringResolver2.Get(-1666566791));
        }

        Words = Converter2.FromBigInteger(x);
    }

    public BinaryFieldElement2()
    {
        Words = Generator.Create();
    }

    protected internal BinaryFieldElement2(ulong[] x)
    {
        // The caller's array is stored as is, without a copy, so later changes the caller makes to
        // it show through this element.
        Words = x;
    }

    public override bool Equals(object o)
    {
        // Any object that is not a BinaryFieldElement2 arrives at EqualsElement as null.
        return EqualsElement(o as BinaryFieldElement2);
    }

    public override int GetHashCode()
    {
        int num = 2330074;
        // Only words 0 to 3 feed the hash, which covers all 233 bits. The result is XORed with a
        // fixed seed.
        return num ^ HashHelper2.Hash(Words, 0, 4);
    }
}
