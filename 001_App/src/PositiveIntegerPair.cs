/// <summary>
/// Holds two BouncyCastle integers that must both be non-null and strictly positive. A null throws
/// ArgumentNullException, and zero or a negative throws ArgumentException.
/// </summary>
internal sealed class PositiveIntegerPair : ValueEquality {
    private readonly Org.BouncyCastle.Math.BigInteger first;
    private readonly Org.BouncyCastle.Math.BigInteger second;
    public PositiveIntegerPair(Org.BouncyCastle.Math.BigInteger first, Org.BouncyCastle.Math.BigInteger second) {
        if (first == null) {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666476420));
        }
        if (second == null) {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666476537));
        }
        // The checks run in order: first null, second null, first sign, second sign. The <= 0 test
        // rejects zero as well as negatives.
        if (first.GetSignValue() <= 0) {
            throw new System.ArgumentException(StringResolver2.Get(-1666476526), StringResolver2.Get(-1666476496));
        }
        if (second.GetSignValue() <= 0) {
            throw new System.ArgumentException(StringResolver2.Get(-1666476485), StringResolver2.Get(-1666475551));
        }
        this.first = first;
        this.second = second;
    }
}
