using Org.BouncyCastle.Math;
using System;

sealed class ParameterPair3 : IdentifiedObject
{
    private readonly TokenMap tokenMap;
    private readonly AccessMode accessMode;

    public ParameterPair3(TokenMap parameters, BigInteger d)
    {
        // Here only the parameters are checked for null. The BigInteger is wrapped without a
        // check.
        tokenMap = parameters ?? throw new ArgumentNullException(StringCache.LookupString(-1645100176));
        accessMode = new AccessMode(d);
    }

    public ParameterPair3(TokenMap parameters, AccessMode d)
    {
        if (parameters == null)
            throw new ArgumentNullException(StringCache.LookupString(-1645100187));

        if (d == null)
            throw new ArgumentNullException(StringCache.LookupString(-1645093730));

        tokenMap = parameters;
        accessMode = d;
    }

    public ParameterPair3(ServiceContext structure)
    {
        // Both values come from the structure, with no null checks.
        tokenMap = structure.fypx();
        accessMode = structure.fypw();
    }
}
