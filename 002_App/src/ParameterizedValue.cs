/// <summary>
/// Reader that carries a big integer and a certainty. Equality and hashing use only those two
/// values; the random source and the strength go to the base and take no part in them.
/// </summary>
internal sealed class ParameterizedValue : BaseReader {
    private readonly Org.BouncyCastle.Math.BigInteger value;
    private readonly int certainty;
    public ParameterizedValue(Org.BouncyCastle.Math.BigInteger value, EntropyRandom random, int strength, int certainty) : base(random, strength) {
        this.value = value;
        this.certainty = certainty;
    }
    public override bool Equals(object obj) {
        ParameterizedValue other = obj as ParameterizedValue;
        if (other == null) {
            return false;
        }
        return certainty == other.certainty && value.Equals(other.value);
    }
    public override int GetHashCode() {
        // XOR of the two field hashes, consistent with Equals because it uses the same two fields.
        return certainty.GetHashCode() ^ value.GetHashCode();
    }
}
