/*
 * Holds a private key made of a modulus and a private exponent, which go to the base, plus a
 * public exponent and five further values: p, q, dP, dQ and qInv. Each of the six extra values is
 * passed through ValidateValue with two looked-up strings before any field is set. Equality and
 * hashing both go through the getters and cover all eight values.
 */
using System;
using Org.BouncyCastle.Math;

internal sealed partial class EcDomainParameters : CipherState2
{
    private readonly BigInteger publicExponent;

    private readonly BigInteger p;

    private readonly BigInteger q;

    private readonly BigInteger dP;

    private readonly BigInteger dQ;

    private readonly BigInteger qInv;

    internal EcDomainParameters(BigInteger modulus, BigInteger publicExponent, BigInteger privateExponent, BigInteger p, BigInteger q, BigInteger dP, BigInteger dQ, BigInteger qInv, bool isInternal)
        : base(true, modulus, privateExponent, isInternal)
    {
        // All six assignments come after the six ValidateValue calls, so the fields are set only
        // once every call has returned.
        ValidateValue(publicExponent, StringCache.LookupString(-1644711240), StringCache.LookupString(-1645083256));
        ValidateValue(p, StringCache.LookupString(-1644743547), StringCache.LookupString(-1644711257));
        ValidateValue(q, StringCache.LookupString(-1644772448), StringCache.LookupString(-1644711211));
        ValidateValue(dP, StringCache.LookupString(-1644711221), StringCache.LookupString(-1644711230));
        ValidateValue(dQ, StringCache.LookupString(-1644711181), StringCache.LookupString(-1644711190));
        ValidateValue(qInv, StringCache.LookupString(-1644711397), StringCache.LookupString(-1644711412));
        this.publicExponent = publicExponent;
        this.p = p;
        this.q = q;
        this.dP = dP;
        this.dQ = dQ;
        this.qInv = qInv;
    }

    public override bool Equals(object obj)
    {
        // The as cast gives null both for a null argument and for any other type, and both cases
        // return false.
        EcDomainParameters other = obj as EcDomainParameters;
        if (other == null)
        {
            return false;
        }
        // Two instances are equal exactly when all eight components match. The check stops at the
        // first component that differs.
        return GetDP().Equals(other.GetDP())
            && GetDQ().Equals(other.GetDQ())
            && GetExponent().Equals(other.GetExponent())
            && GetModulus().Equals(other.GetModulus())
            && GetP().Equals(other.GetP())
            && GetQ().Equals(other.GetQ())
            && GetPublicExponent().Equals(other.GetPublicExponent())
            && GetQInv().Equals(other.GetQInv());
    }

    public override int GetHashCode()
    {
        // XORs the eight component hashes. Equal instances get equal values, and the order of the
        // terms does not change the result.
        return GetDP().GetHashCode()
            ^ GetDQ().GetHashCode()
            ^ GetExponent().GetHashCode()
            ^ GetModulus().GetHashCode()
            ^ GetP().GetHashCode()
            ^ GetQ().GetHashCode()
            ^ GetPublicExponent().GetHashCode()
            ^ GetQInv().GetHashCode();
    }
}
