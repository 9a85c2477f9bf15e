/// <summary>
/// Holds two BigInteger coefficients and a CurveParameters5, stored by the constructor exactly as
/// given, with no null or range checks.
/// </summary>
internal sealed class Descriptor4
{
    protected readonly Org.BouncyCastle.Math.BigInteger coefficientA;
    protected readonly Org.BouncyCastle.Math.BigInteger coefficientB;
    protected readonly CurveParameters5 fieldInfo;

    public Descriptor4(Org.BouncyCastle.Math.BigInteger r, Org.BouncyCastle.Math.BigInteger s, CurveParameters5 canonicalisation)
    {
        coefficientA = r;
        coefficientB = s;
        fieldInfo = canonicalisation;
    }
}
