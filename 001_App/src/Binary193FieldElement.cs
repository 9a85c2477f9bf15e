/*
 * Holds an element of a binary field of up to 193 bits as an array of 64-bit words. There are 4
 * words, because 193 bits need ceil(193/64) = 4. Equality and hashing both work on these words.
 */
using System;
using Org.BouncyCastle.Math;

internal sealed partial class Binary193FieldElement : FieldElementBase2
{
    protected internal readonly ulong[] Words;

    public Binary193FieldElement(BigInteger value)
    {
        // Rejects null, negative values and values wider than 193 bits before converting.
        if (value == null || value.GetSign() < 0 || value.GetBitLength() > 193)
            throw new ArgumentException(StringResolver2.Get(-1666566781), StringResolver2.Get(-1666566737));
        Words = Binary193Converter.FromBigInteger(value);
    }

    public Binary193FieldElement()
    {
        Words = Generator.CreateWords();
    }

    /// <summary>
    /// Stores the given array itself, so the element and the caller share it.
    /// </summary>
    protected internal Binary193FieldElement(ulong[] words)
    {
        Words = words;
    }

    public override bool Equals(object obj)
    {
        return IsEqualTo(obj as Binary193FieldElement);
    }

    public override int GetHashCode()
    {
        // Mixes a fixed constant into a hash of the 4 words.
        return 1930015 ^ HashHelper2.Hash(Words, 0, 4);
    }
}
