using Org.BouncyCastle.Math;

/// <summary>
/// Holds two big integers and a length, together with the private or public flag passed to the
/// base.
/// </summary>
class ParameterSet : BaseKeyHolder {

    readonly BigInteger firstValue;
    readonly BigInteger secondValue;
    readonly int size;

    public ParameterSet(bool isPrivate, BigInteger first, BigInteger second, int length)
        : base(isPrivate) {
        firstValue = first;
        secondValue = second;
        size = length;
    }
}
