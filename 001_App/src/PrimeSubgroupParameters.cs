using System.Collections.Generic;
using Org.BouncyCastle.Math;

internal sealed class PrimeSubgroupParameters : ParameterSet {
    private readonly BigInteger order;

    private readonly IList<BigInteger> factors;

    /// <summary>
    /// The base is always built with isPrivate set to true. The factors list is kept by reference.
    /// </summary>
    public PrimeSubgroupParameters(BigInteger modulus, BigInteger generator, int length, IList<BigInteger> factors, BigInteger order)
        : base(isPrivate: true, modulus, generator, length) {
        this.factors = factors;
        this.order = order;
    }
}
