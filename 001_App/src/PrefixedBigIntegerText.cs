internal sealed partial class PrefixedBigIntegerText : AlgorithmId {
    public override string ToString() {
        string prefix = StringResolver2.Get(-1666470423);
        Org.BouncyCastle.Math.BigInteger value = GetValue();
        // A null value gives the prefix alone, because concatenating null adds nothing.
        string text = value != null ? value.ToString() : null;
        return prefix + text;
    }
}
