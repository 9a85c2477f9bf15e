internal partial class Signer : BaseKeyHolder {
    protected Signer(bool isPrivate, IntegerPairKey pair) : base(isPrivate) {
        this.pair = pair;
    }
    /// <summary>
    /// Same instance returns true immediately. Any other Signer is compared by adjz, and
    /// non-Signers are never equal.
    /// </summary>
    public override bool Equals(object obj) {
        if (obj == (object)this) {
            return true;
        }
        Signer other = obj as Signer;
        if (other is null) {
            return false;
        }
        return adjz(other);
    }
    public override int GetHashCode() {
        // A null pair leaves the base hash unchanged.
        int hash = base.GetHashCode();
        if (pair is not null) {
            hash ^= pair.GetHashCode();
        }
        return hash;
    }
	private readonly IntegerPairKey pair;
}
