internal sealed partial class NamedKeyReference : NamedResolver2 {
    /// <summary>
    /// Holds the given point after it is passed through eook together with gcjc().eook().
    /// </summary>
    private readonly CurvePoint2 point;
    public NamedKeyReference(string name, CurvePoint2 point, PublicKeyInfo2 parameters) : base(name, false, parameters) {
        this.point = PublicKeyInfo2.eook(gcjc().eook(), point);
    }
    public NamedKeyReference(string name, CurvePoint2 point, EncodedText parameters) : base(name, false, parameters) {
        this.point = PublicKeyInfo2.eook(gcjc().eook(), point);
    }
    /// <summary>
    /// Returns false for null or any other type; for another NamedKeyReference, eovy decides.
    /// </summary>
    public override bool Equals(object obj) {
        NamedKeyReference other = obj as NamedKeyReference;
        if (other == null) {
            return false;
        }
        return eovy(other);
    }
    /// <summary>
    /// XORs the point hash with the base hash, so objects that eovy treats as equal must have equal
    /// points and equal base hashes.
    /// </summary>
    public override int GetHashCode() {
        return point.GetHashCode() ^ base.GetHashCode();
    }
}
