internal partial class PublicKeyInfo2 {
    private readonly PointBase curve;
    private readonly CurvePoint2 generator;
    private readonly Org.BouncyCastle.Math.BigInteger order;
    private readonly Org.BouncyCastle.Math.BigInteger cofactor;
    private readonly byte[] seed;
    /// <summary>
    /// The only field that is not readonly; the copy constructor reads it straight from other's
    /// field rather than through an accessor.
    /// </summary>
    private Org.BouncyCastle.Math.BigInteger cofactorInverse;
    /// <summary>
    /// Copies through other's accessor methods and runs no argument checks, so other must not be
    /// null.
    /// </summary>
    public PublicKeyInfo2(PublicKeyInfo2 other) {
        curve = other.eook();
        generator = other.gddu();
        order = other.gddv();
        cofactor = other.eool();
        seed = other.gddx();
        cofactorInverse = other.cofactorInverse;
    }
    /// <summary>
    /// Curve, generator and order must not be null; cofactor and seed are not checked here.
    /// </summary>
    public PublicKeyInfo2(PointBase curve, CurvePoint2 generator, Org.BouncyCastle.Math.BigInteger order, Org.BouncyCastle.Math.BigInteger cofactor, byte[] seed) {
        if (curve == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644708708));
        }
        if (generator == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644708719));
        }
        if (order == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644708726));
        }
        this.curve = curve;
        // The generator is passed through eook with the curve before it is stored, the same step
        // NamedKeyReference applies to its point.
        this.generator = eook(curve, generator);
        this.order = order;
        this.cofactor = cofactor;
        // The seed passes through EmptyArrays.gbnh before it is stored.
        this.seed = EmptyArrays.gbnh(seed);
    }
    public override bool Equals(object obj) {
        PublicKeyInfo2 other = obj as PublicKeyInfo2;
        if (other == null) {
            return false;
        }
        return __n8a394ad96d86f46372decfef(other);
    }
    /// <summary>
    /// Hashes only curve, generator and order; cofactor, seed and the inverse are left out, which
    /// stays consistent as long as objects that are equal share those three.
    /// </summary>
    public override int GetHashCode() {
        System.HashCode hash = default(System.HashCode);
        hash.Add<PointBase>(curve);
        hash.Add<CurvePoint2>(generator);
        hash.Add<Org.BouncyCastle.Math.BigInteger>(order);
        return hash.ToHashCode();
    }
}
