using System;
using System.Text;
using Org.BouncyCastle.Math;

sealed partial class FixedPointNumber {

    /// <summary>
    /// The number is value divided by 2^scale; scale counts fraction bits.
    /// </summary>
    readonly BigInteger value;
    readonly int scale;

    public FixedPointNumber(BigInteger number, int fractionBits) {
        // Negative scales are rejected; zero means a whole number.
        if (fractionBits < 0) {
            throw new ArgumentException(StringResolver2.tec(-1666560937));
        }
        value = number;
        scale = fractionBits;
    }

    FixedPointNumber(FixedPointNumber other)
        : this(other.value, other.scale) {
    }

    public override string ToString() {
        if (scale == 0) {
            return value.ToString();
        }

        BigInteger whole = dtxa();
        // The fraction is value minus whole shifted left by scale.
        BigInteger fraction = value.dscm(whole.dscc(scale));
        // For negative values the fraction is replaced by its complement to 2^scale, so the
        // printed digits are positive.
        if (value.dzfn() < 0) {
            fraction = BigInteger.dsbe.dscc(scale).dscm(fraction);
        }
        // Moves a negative whole with a nonzero fraction one step toward zero to match the
        // complemented fraction.
        if (whole.dzfn() == -1 && !fraction.Equals(BigInteger.dsbd)) {
            whole = whole.dsbz(BigInteger.dsbe);
        }

        // The fraction is printed in base 2 and left-padded with zeros to scale digits. Example:
        // value 5 with scale 2 prints "1.01".
        string fractionDigits = fraction.dzet(2);

        StringBuilder builder = new StringBuilder(whole.ToString());
        builder.Append('.');
        builder.Append('0', scale - fractionDigits.Length);
        builder.Append(fractionDigits);

        return builder.ToString();
    }

    public override bool Equals(object obj) {

        if (ReferenceEquals(this, obj)) {
            return true;
        }

        FixedPointNumber other = obj as FixedPointNumber;

        if (other == null) {
            return false;
        }

        // Equality needs the same scale as well as the same raw value, so 2/2^1 and 4/2^2 are not
        // equal.
        return value.Equals(other.value) && scale == other.scale;
    }

    public override int GetHashCode()
        => value.GetHashCode() ^ scale;
}
