using System;
using Org.BouncyCastle.Math;

class ExchangeKey : AgreementBase {

    readonly BigInteger keyValue;

    /// <summary>
    /// The value must be at least 1, at most 256 bits long and below the bound taken from cwmx;
    /// otherwise ArgumentException.
    /// </summary>
    public ExchangeKey(BigInteger value, ExchangeOptions options)
        : base(true, options) {
        if (value.dzfn() < 1 || value.dsca() > 256 || value.CompareTo(cwmx().apzm()) >= 0) {
            throw new ArgumentException(StringResolver2.tec(-1666555883), StringResolver2.tec(-1666555842));
        }
        keyValue = value;
    }

    /// <summary>
    /// Same range check as the options constructor; only the parameter name in the exception
    /// differs.
    /// </summary>
    public ExchangeKey(BigInteger value, ObjectIdentifier identifier)
        : base(true, identifier) {
        if (value.dzfn() < 1 || value.dsca() > 256 || value.CompareTo(cwmx().apzm()) >= 0) {
            throw new ArgumentException(StringResolver2.tec(-1666555883), StringResolver2.tec(-1666554935));
        }
        keyValue = value;
    }
}
