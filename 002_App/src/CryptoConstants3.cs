using System;

static class CryptoConstants3
{
    public static readonly Org.BouncyCastle.Math.BigInteger Zero = Org.BouncyCastle.Math.BigInteger.fxec;
    public static readonly Org.BouncyCastle.Math.BigInteger One = Org.BouncyCastle.Math.BigInteger.fxed;
    /// <summary>
    /// The value is parsed from a hexadecimal string.
    /// </summary>
    private static readonly Org.BouncyCastle.Math.BigInteger Parameter = new Org.BouncyCastle.Math.BigInteger(StringCache.LookupString(-1644892473), 16);
}
