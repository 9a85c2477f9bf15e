/*
 * Holds an element of a binary field of up to 571 bits as 64-bit words. There are 9 words, because
 * 571 bits need ceil(571/64) = 9, with 5 bits spare in the top word. Equality and hashing both
 * work on these words.
 */
using System;
using Org.BouncyCastle.Math;

internal sealed partial class Binary571FieldElement : FieldElementBase2
{
    protected internal readonly ulong[] Words;

    public Binary571FieldElement(BigInteger value)
    {
        // Rejects null, negative values and values wider than 571 bits.
        if (value == null || value.GetSign() < 0 || value.GetBitLength() > 571)
            throw new ArgumentException(StringResolver2.Get(-1666567051), StringResolver2.Get(-1666567135));
        Words = Binary571Converter.FromBigInteger(value);
    }

    public Binary571FieldElement()
    {
        Words = WordArray571.Create();
    }

    /// <summary>
    /// Keeps a reference to the caller's array rather than copying it.
    /// </summary>
    protected internal Binary571FieldElement(ulong[] words)
    {
        Words = words;
    }

    public override bool Equals(object obj)
    {
        return IsEqualTo(obj as Binary571FieldElement);
    }

    public override int GetHashCode()
    {
        return 5711052 ^ HashHelper2.Hash(Words, 0, 9);
    }
}
