sealed partial class GroupParameters3
{
    /// <summary>
    /// Holds a name, a scalar and a coefficient array; the constructor passes each one, with a
    /// looked-up string, to zyp before storing it.
    /// </summary>
    readonly string name;
    readonly Org.BouncyCastle.Math.BigInteger scalar;
    readonly Org.BouncyCastle.Math.BigInteger[] coefficients;
    public GroupParameters3(string name, Org.BouncyCastle.Math.BigInteger scalar, Org.BouncyCastle.Math.BigInteger[] coefficients)
    {
        BigIntegerConstants.zyp((object)name, StringCache.LookupString(-1644741784));
        BigIntegerConstants.zyp((object)scalar, StringCache.LookupString(-1644739471));
        BigIntegerConstants.zyp((object)coefficients, StringCache.LookupString(-1644739479));
        this.name = name;
        this.scalar = scalar;
        // Stores what eaux returns for the coefficients rather than the argument itself.
        this.coefficients = eaux(coefficients);
    }
}
