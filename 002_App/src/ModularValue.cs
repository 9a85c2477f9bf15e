using System.Diagnostics.CodeAnalysis;
using Org.BouncyCastle.Math;

internal sealed partial class ModularValue : FieldBase
{
    public static readonly BigInteger Modulus = new(1, SpanActionHost.ToBytes(StringCache.LookupString(-1644810291)));

    protected internal readonly uint[] Words;

    public ModularValue(BigInteger value)
    {
        // Only values in the range 0 to Modulus minus one are accepted; null and negatives are
        // rejected too.
        if (value == null || value.GetSign() < 0 || value.CompareTo(Modulus) >= 0)
        {
            throw new ArgumentException(StringCache.LookupString(-1644697361), StringCache.LookupString(-1644697539));
        }

        this.Words = IntegerConverter.FromBigInteger(value);
    }

    public ModularValue()
    {
        // Words come from a random source instead of a supplied value.
        this.Words = RandomSource3.Create();
    }

    protected internal ModularValue(uint[] words)
    {
        // The array is stored as given, so later changes to it by the caller show up here.
        this.Words = words;
    }

    public override bool Equals(object? obj)
    {
        return this.IsEqual(obj as ModularValue);
    }

    public override int GetHashCode()
    {
        // Only the first four words feed the hash, so values differing beyond them collide.
        return Modulus.GetHashCode() ^ EmptyArrays.Hash(this.Words, 0, 4);
    }
}
